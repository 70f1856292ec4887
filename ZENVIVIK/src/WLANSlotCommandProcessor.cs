/*
 * Collects the lines of one WLAN slot configuration block and writes them back out: the header
 * line, an indented activate line when activated, each other line indented in input order, then a
 * closing "!".
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZENVIVIK
{
	public class WLANSlotCommandProcessor : CommandProcessor
	{
		 public const string SLOT_NAME = "wlan slot";
		 public const string SLOT_ACTIVATE = "activate";
		
		 private string nameCommand;
		 private Boolean isActivated;
		 private List<string> unknownCommands;
		
		 public WLANSlotCommandProcessor()
		 {
		 	nameCommand = string.Empty;
		 	isActivated = false;
		 	unknownCommands = new List<string>();
		 }
		 
		 public void activate(Boolean activation)
		 {
		 	isActivated = activation;
		 }
		
		 /// <summary>
		 /// A trimmed line starting with the slot name becomes the header, and a later one replaces
		 /// it; a line whose first space-separated word is the activate keyword is dropped, because
		 /// only activate() sets the flag.
		 /// </summary>
		 public override void parse(string command)
		 {
            if (command == null) {
                throw new ArgumentNullException(command);
            }
            
            command = command.Trim();
            if (command.StartsWith(SLOT_NAME)) {
                nameCommand = command;
                return;
            }
            string[] parts = command.Split(' ');
            switch (parts[0]) {
                case SLOT_ACTIVATE:
                    break;
                default: 
                	unknownCommands.Add(command);
                    break;
            }
		 }
		 
		 protected override void writeToStream(StreamWriter writer){
		 	writer.WriteLine(nameCommand);
		 	if (isActivated) {
		 		writer.WriteLine(' ' + SLOT_ACTIVATE);
		 	}
		 	
		 	foreach (string command in unknownCommands) {
		 		writer.WriteLine(' ' + command);
		 	}
		 	
		 	writer.WriteLine("!");
		 }
	}
}
