using System;
using System.Linq;

namespace ZENVIVIK{
    /// <summary>
    /// The <see cref="Line"/> class represents a generic line of a configuration file, such as 
    /// an INI file.<para/>
    ///	
    /// The subclasses of the <see cref="Line"/> class are the <see cref="CommentLine"/>, which
    /// usually contains comments or blank lines, and the <see cref="DataLine"/>, which constitutes 
    /// a key value pair. Both <see cref="CommentLine"/>  and <see cref="DataLine"/> have a property
    /// named ordinal number, which is sequential and may have gaps, when new lines are added.<para/>
    ///	
    /// For instance, the INI file composed of five lines with two blank lines in the beginning,
    /// one INI section header in the third line, and two key values pairs with the keys "NAME" 
    /// and "MODE" would have the following configuration lines:<para/>
    /// 
    /// index <b></b>: <b></b>content<para/> 
    /// 00 <b>:</b>  (empty)<para/> 
    /// 01 <b>:</b>  (empty)<para/> 
    /// 02 <b>:</b> [SYSTEM]<para/> 
    /// 03 <b>:</b> NAME = ap1<para/> 
    /// 04 <b>:</b> MODE = ROUTER<para/> 
    /// </summary>
    public abstract class Line : IComparable<Line>{
    
    
        /// <summary>
        /// The position of this line inside a configuration file, represented in an incremental way.<para/>
    
        /// Note that the <b>ordinal > line_number</b>
        /// because the ordinal numbers can be increased through code and there may
        /// be some loose positions because a line content may be arbitrarily removed.<para/>
    
        /// Also the ordinal number cannot be subject to <b>update</b> because the <b>ordinal</b>
        /// property must accompany the line from its loading to its saving.
        /// </summary>
        /// <seealso cref="getOrdinal"/>
        protected int ordinal;
    
        /// <summary>
        /// Constructs an instance of the class <see cref="Line"/> with the specified line
        /// and the ordinary number.
        /// </summary>
        /// <param name="line">The line contents.</param>
        /// <param name="ordinal">The ordinal number of the line.</param>
        /// <exception cref="ArgumentNullException"><paramref name="line"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException"><paramref name="ordinal"/> number is negative.</exception>
        public Line(String line, int ordinal){
        
            if(line == null)
                throw new ArgumentNullException("line");
                
            // Ordinals give only the save order. Gaps are allowed, and uniqueness is not enforced
            // here.
            if(ordinal < 0)
                throw new ArgumentException("The line ordinal number cannot be negative.");
                
            this.ordinal = ordinal;
        }
    
        /// <summary>
        /// Gets the ordinal number of this line inside an INI file.<para/>
    
        /// Note that the <b>ordinal > line_number</b>
        /// because the ordinal numbers can be increased through code and there may
        /// be some loose positions because a line content may be arbitrarily removed.
        /// </summary>
        /// <returns>the ordinal number of this line inside an INI file.</returns>
        public int getOrdinal(){
            return ordinal;
        }
    
        /// <summary>
        /// Compares the ordinal number of this line with another.
        /// Returning a negative number, 0 or positive number, if this line's ordinal number
        /// is lower than, equal or higher than the other, respectively.
        /// </summary>
        /// <param name="line">The other line to be compared with.</param>
        /// <returns>
        /// a negative number, 0 or positive number, if this line's ordinal number
        /// is lower than, equal or higher than the other, respectively.
        /// </returns>
        public int CompareTo(Line line){
        
            // verifying some invalid comparisons.
            if(line == null) throw new ArgumentNullException("line");
            // Equal ordinals compare as 0, and List.Sort is not stable, so lines that share an
            // ordinal may be saved in either order.
            if(ordinal < line.ordinal) return -1;
            if(ordinal > line.ordinal) return 1;
            return 0;
        }
    }
}
