using System;

namespace ZENVIVIK {

	/**
	 * Parameter for caching unknown command.
	 */
	public class UnknownCommandProcessor : CommandProcessor {

		// command strings
		public const string NO_DCS_ACTIVATE = "no dcs activate";
		/// <summary>
		/// These two strings are declared but nothing shown matches against them; lines reach this
		/// class through parse only.
		/// </summary>
		public const string DCS_ACTIVATE = "dcs activate";

		/**
		 * The internal command.
		 */
		private string command;

		/**
		 * Return the stored command.
		 * 
		 * @return	Stored command.
		 */
		public string getCommand() {
			return command;
		}

		/**
		 * Change the stored command with parameter provided.
		 * 
		 * @param	command provided.
		 */
		public void setCommand(string command) {
			this.command = command;
		}

		/**
		 * Internal handle function. Store the command parameter.
		 * 
		 * @param	command	parameter to store.
		 */
		public override void parse(string command) {
			if (command == null) {
				throw new System.ArgumentNullException("command");
			}

			// The line is kept exactly as given, untrimmed, so writeToStream reproduces it byte
			// for byte.
			this.command = command;
		}

		/**
		 * Write the stored command.
		 * 
		 * @param	writer	Stream writer to write the stored command.
		 */
		protected override void writeToStream(System.IO.StreamWriter writer) {
			// A null command is written as an empty line, which happens only if parse was never
			// called and setCommand(null) was used.
			writer.WriteLine(command);
		}


	}
}
