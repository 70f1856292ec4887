using System;
using System.IO;

namespace ZENVIVIK{
    /// <summary>
    /// The <see cref="DataLine"/> class represents a line of a configuration file, such as an
    /// <see cref="IniFile"/>, that constitutes a key value pair.
    /// 
    /// <para/>
    /// The value of a <see cref="DataLine"/> can be updated with the method <see cref="setValue"/>, 
    /// but not the key.
    /// </summary>
    public class DataLine : Line{

        /// <summary>
        /// The key value pair separator for INI file configuration files.
        /// </summary>
        public const String SEPARATOR = "=";
    

        /// <summary>
        /// The key, which constitutes the first token in the string that
        /// represents this data line.
        ///
        /// E.g.: the key in the data line "NAME=ap1", is "NAME".
        /// </summary>
        private String key;
    
        /// <summary>
        /// The value, which constitutes the second token in the string that
        /// represents this data line.
        ///
        /// E.g.: the value in the data line "NAME=ap1", is "ap1".
        /// </summary>
        private String value;
    
    
        /// <summary>
        /// Constructs an instance of the class <see cref="DataLine"/> with the specified 
        /// line and ordinal number.
        /// </summary>
        /// <param name="line">The line representation as string.</param>
        /// <param name="ordinal">The ordinal number of the line.</param>
        /// <exception cref="ArgumentNullException"><paramref name="line"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">
        ///     The <paramref name="line"/> does not constitute a valid data line,<br/>
        ///     or the <paramref name="ordinal"/> number is negative.
        /// </exception>
        /// <exception cref="InvalidDataException">The key or the value of the data is empty.</exception>
        public DataLine(String line, int ordinal) : base(line, ordinal){
        
            // The key and the value are not trimmed separately, so "NAME = ap1" yields key "NAME "
            // and value " ap1".
            line = line.Trim();
            
            int separator_index = line.IndexOf(DataLine.SEPARATOR);
            
            if(separator_index < 0)
                throw new ArgumentException("Could not find the separator '" + DataLine.SEPARATOR + "' of this data line.");
                    
            // The split is at the first "=", so a value may itself contain "=". For example
            // "A=b=c" gives key "A" and value "b=c".
            key = line.Substring(0, separator_index);
            value = line.Substring(separator_index + 1);
            
            if(key.Length == 0)
                throw new InvalidDataException("The key must not be empty");
                    
            // A line such as "KEY=" fails here, so a loaded file must not contain empty values.
            if(value.Length == 0)
                throw new InvalidDataException("The value must not be empty");
        }
    
        /// <summary>
        /// Gets the key of this data line.
        /// </summary>
        /// <returns>The key of this data line.</returns>
        public String getKey(){
            return key;
        }
    
        /// <summary>
        /// Gets the value of this data line.
        /// </summary>
        /// <returns>The value of this data line.</returns>
        public String getValue(){
            return value;
        }
    
        /// <summary>
        /// Sets the value of this data line.
        /// <para/>
        /// Note that the key cannot be changed, once it is only set once in the
        /// constructor, when the object is created.
        /// </summary>
        /// <param name="value">The new value of this data line.</param>
        public void setValue(String value){
            if(value == null) throw new ArgumentNullException("value");
            if(value.Length == 0) throw new InvalidDataException("The value must not be empty");
            this.value = value;
        }
    
        /// <summary>
        /// Returns a string representation of this data line, which
        /// is its key + the separator symbol + its value.
        /// </summary>
        public override String ToString(){
            return key + DataLine.SEPARATOR + value;
        }
    }
}
