using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ZENVIVIK{
    /// <summary>
    /// The <see cref="IniFile"/> class represents a generic INI configuration file and provides
    /// methods to inspect and manipulate the contents.
    /// <para/>
    /// In particular, it enables a simple read and write access to the contents through the
    /// <b>getValue</b>, <b>update</b>, <b>add</b> and <b>remove</b> methods.
    /// <para/>
    /// For preserving the lines that cannot be interpreted as key value pairs, such as the 
    /// comments, the blank lines and the information specific to a device model, such as the 
    /// INI section header, the lines of an INI file are represented as objects which are
    /// instances of the subclasses of the <see cref="Line"/> superclass. Hence, an INI file 
    /// is composed of a collection of lines, where each line constitutes either a key value 
    /// pair, represented by the <see cref="DataLine"/> subclass, or some information that 
    /// cannot be interpreted as key value pair, represented by the <see cref="CommentLine"/> 
    /// subclass. 
    /// 
    /// <para/>
    /// The lines are indexed by their key, if they constitute a key value pair, or by their
    /// ordinal number, if they do not constitute a key value pair. The ordinal numbers are
    /// sequential, which starts at zero.
    /// </summary>
    public class IniFile{
    
        /// <summary>
        /// The character that represents a line feed.
        /// </summary>
        public const char NEW_LINE = '\n';
    
    
        /// <summary>
        /// The hash map containing all the lines of an INI file, which may be 
        /// new or loaded from the file system.<para/>
        ///
        /// Each line has an index, which is defined according to each configuration
        /// file's format. Commonly, It is the line's key, if it is a type of 
        /// DataLine, which constitutes a key-value pair.
        /// </summary>
        protected Dictionary<String, Line> map;

        /// <summary>
        /// The ordinal number given to the next added line.
        /// </summary>
        private int nextOrdinal;
    
        /// <summary>
        /// Parses a stream as an INI file.
        /// </summary>
        /// <param name="path">The INI file path to be loaded or created.</param>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
        /// <exception cref="IOException">An error occurs while parsing the the file.</exception>
        public IniFile(String path){
            
            // Every key must be unique in the file: a duplicate key, or a data line with an empty
            // key or value, throws and is rethrown as IOException.
            if(path == null)
                throw new ArgumentNullException("path");
            
            map = new Dictionary<String, Line>();
            StreamReader reader = null;		    
        
            try{
                String line = null;
                int ordinal = 0;
                
            // parsing the ini file and adding the lines in the hash map.
                reader = new StreamReader(path);    
                while((line = reader.ReadLine()) != null){
                    int separator_index = line.IndexOf(DataLine.SEPARATOR);

                    // A line is a data line if it contains "=" anywhere, so a comment such as ";
                    // a=b" is parsed as a data line.
                    if(separator_index < 0)
                        map.Add(ordinal.ToString(), new CommentLine(line, ordinal));
                    else{
                        DataLine dataLine = new DataLine(line, ordinal);
                        map.Add(dataLine.getKey(), dataLine);
                    }
                    ordinal++;
                    nextOrdinal = ordinal;
                }
            }
            catch(Exception e){
                throw new IOException("Error occurred while parsing the file at: '" + path + "'.", e);
            }finally{
                if(reader != null)
                    reader.Close();
            }
        }
    
        /// <summary>
        /// Saves this INI file contents to a file in the file system.
        /// </summary>
        /// <param name="path">The INI file path to be loaded or created.</param>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
        /// <exception cref="IOException">An error occurs while saving the configuration file.</exception>
        public void save(String path){
            
            if(path == null)
                throw new ArgumentNullException("path");
        
            StreamWriter writer = null;

            try{

            // synchronizing the lines' positions.
            // getting back from the hashmap to the list to have access for sorting the lines by its
            // ordinary number, considering that in hashmap arbitrary ordering, for performance reasons, 
            // the lines may get scrambled when updated.
                List<Line> lines = map.Values.ToList();
                // Sorting by ordinal restores the file order, because Dictionary enumeration order
                // is not guaranteed. Added lines have larger ordinals and therefore go last.
                lines.Sort();

            // saving the file.
                
                writer = new StreamWriter(path);
                foreach(Line line in lines)
                    writer.Write(line.ToString() + NEW_LINE);                
            }finally{
                if(writer != null){
                    writer.Flush();
                    writer.Close();
                }
            }
        }
    
        /// <summary>
        /// Gets the value mapped to the specified key in this INI file.
        /// </summary>
        /// <param name="key">The key of the value to be read.</param>
        /// <returns>The value mapped to the specified key.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="key"/> is null.</exception>
        /// <exception cref="InvalidDataException">If there is no <see cref="DataLine"/> containing the provided key.</exception>
        public String getValue(String key){
            
            if(key == null) throw new ArgumentNullException("key");
            
            // The indexer throws KeyNotFoundException for a missing key. InvalidDataException is
            // thrown only when the key names a comment line.
            DataLine line = map[key] as DataLine;
            if(line != null)
                return line.getValue();
                
            throw new InvalidDataException("There is no line containing the provided key.");
        }
    
        /// <summary>
        /// Updates the value associated to a certain key, or adds the key value pair
        /// if there is no <see cref="DataLine"/> with that key.<para/> 
        ///
        /// Note: it is only possible to update the value of <see cref="DataLine"/>. The lines
        /// of type <see cref="CommentLine"/> cannot be updated, because they constitute the
        /// plain comments and the device model-specific information of the INI file. Hence, it
        /// is not meant to be changed.
        /// </summary>
        /// <param name="key">The key whose value is to be updated.</param>
        /// <param name="value">The value to be updated.</param>
        public void update(String key, String value){
            if(key == null) throw new ArgumentNullException("key");
            if(key.Length == 0) throw new ArgumentException("The key must not be empty.");
            if(value == null) throw new ArgumentNullException("value");
            if(value.Length == 0) throw new ArgumentException("The value must not be empty.");
        
            // When the key names a comment line, this falls through to add, and add throws because
            // the key already exists. The else-throw below is never reached.
            if(map.ContainsKey(key) && (map[key] as DataLine) != null){
                if(map[key] is DataLine)
                {
                    DataLine line = map[key] as DataLine;
                    line.setValue(value);
                }
                else
                    throw new InvalidOperationException("Only the data lines can be updated.");
            }else{
                add(key, value);
            }
        }
        
        /// <summary>
        /// Adds a key value pair to this INI file.
        /// </summary>
        /// <param name="key">The key whose value is to be added.</param>
        /// <param name="value">The value to be added.</param>
        public void add(String key, String value){
            if(key == null) throw new ArgumentNullException("key");
            if(key.Length == 0) throw new ArgumentException("The key must not be empty.");
            if(value == null) throw new ArgumentNullException("value");
            // The new line takes the next unused ordinal, so it sorts after every existing line,
            // even after removals.
            map.Add(key, new DataLine(key + DataLine.SEPARATOR + value, nextOrdinal));
            nextOrdinal++;
        }

    
        /// <summary>
        /// Removes a key value pair of an INI file.
        ///
        /// This method receives the key to access the data value, so it only works
        /// with the <see cref="DataLine"/> class, which constitutes key value pairs. 
        /// Because the <see cref="CommentLine"/>, that does not constitute key value pairs,
        /// are indexed by their ordinal number, invoking this method does not affect the 
        /// collection of objatin instances of the class <see cref="CommentLine"/>.
        /// </summary>
        /// <param name="key">The key whose value is to be removed.</param>
        public void remove(String key){
            if(key == null) throw new ArgumentNullException("key");
            if(key.Length == 0) throw new ArgumentException("The key must not be empty.");
            // A missing key is ignored. A comment line's ordinal text would also remove that
            // comment.
            map.Remove(key);
        }
    }
}
