/*
 * Holds a file path with a culture name and a language name, set once in the constructor and read
 * through getters; values are stored as given, without null or existence checks.
 */
namespace ZENVIVIK
{
    public class LanguageFile
    {
        private string filePath;
        private string cultureName;
        private string languageName;

        public LanguageFile(string filePath, string cultureName, string languageName)
        {
            this.filePath = filePath;
            this.cultureName = cultureName;
            this.languageName = languageName;
        }

        public string getFilePath()
        {
            return filePath;
        }

        public string getCultureName()
        {
            return cultureName;
        }

        public string getLanguageName()
        {
            return languageName;
        }
    }
}
