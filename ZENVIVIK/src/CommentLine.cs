using System;

namespace ZENVIVIK{
    /// <summary>
    /// The <see cref="CommentLine"/> class represents a line of a configuration file, such as an
    /// <see cref="IniFile"/>, that does not constitute a key value pair. In other words, this
    /// line's content is generally a comment, a blank line, or a format-specific information.
    /// For instance, in the case of an <see cref="IniFile"/>, the INI section header could be
    /// represented as a <see cref="CommentLine"/>. 
    /// </summary>
    public class CommentLine : Line{
    
        /// <summary>
        /// The string representation of the line.
        /// </summary>
        private String line;
    
        /// <summary>
        /// Constructs an instance of the class <see cref="CommentLine"/> with the 
        /// specified line and ordinal number.
        /// </summary>
        /// <param name="line">The line representation as string.</param>
        /// <param name="ordinal">The ordinal number of the line.</param>
        /// <exception cref="ArgumentNullException"><paramref name="line"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">The <paramref name="ordinal"/> number is negative.</exception>
        public CommentLine(String line, int ordinal) : base(line, ordinal){
            // The text is kept as read, without trimming, so it is written back unchanged.
            this.line = line;
        }
    
        /// <summary>
        /// Gets the string representation of this instance.
        /// </summary>
        /// <returns>The string representation of this instance.</returns>
        public String getLine(){
            return line;
        }
    
        /// <summary>
        /// Gets the string representation of this instance.
        /// <para/>This method returns the reference of the method <see cref="getLine()"/>.
        /// </summary>
        /// <returns>The string representation of this instance.</returns>
        public override String ToString(){
            return line;
        }
    }
}
