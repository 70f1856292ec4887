using System;
using System.IO;

namespace ZENVIVIK {

	/**
	 * Base command processor for each commands.
	 */
	public abstract class CommandProcessor {

		/**
		 * Command indicates exit casual
		 */
		public const string COMMAND_EXIT = "exit";

		/** 
		 * Command indicates [no] prefix.
		 */
		public const string COMMAND_NO   = "no";

		/**
		 * Command indicates empty.
		 */
		public const string COMMAND_EMPTY = "";

		/**
		 * Command indicates terminated with.
		 */
		public const string COMMAND_TERMINATOR = "!";

		/**
		 * Handler for parsing and filter. Must be overrided.
		 * 
		 * @param	command	command to be parsed and filtered
		 */
		public abstract void parse(string command);

		/**
		 * Handler for writing internal members into configuration file.
		 * 
		 * @param	writer	stream to write configuration
		 */
		protected abstract void writeToStream(StreamWriter writer);

		/**
		 * Save configuration.
		 * 
		 * @param	writer	stream to write in
		 */
		public void save(StreamWriter writer) {
			// The null check sits here so every subclass writeToStream can assume a usable writer.
			if (writer == null) {
				throw new ArgumentNullException("writer");
			}
			
			// Subclasses only write; flushing and closing the writer stay with the caller.
			writeToStream(writer);
		}
	}
}
