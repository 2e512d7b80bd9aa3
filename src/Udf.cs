/*
 * A set of static string and file-name helpers shared across the program. It covers truncation,
 * pulling text from between two markers (which Data.AddTableColumns uses to read lengths), space
 * padding and building the archive folder path. It also covers splitting a bare file name out of a
 * path, reducing text to a signed digit string and converting it, loading an image resource, and
 * turning any text into a valid Windows file name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;

namespace Altetro
{
    public class Udf
    {
        

        /// <summary>
        /// Shorter strings come back as they are; "abcdef" with len 3 gives "abc".
        /// </summary>
        public static string MaxLength(String String, int len)
        {
            if (String.Length <= len)
            {
                return String;
            }
            return String.Substring(0, len);
        }

         /// <summary>
         /// Returns the trimmed text after the first start and before the next end: "varchar(10)"
         /// with "(" and ")" gives "10". A missing start gives "", and a null or missing end runs
         /// to the end of line.
         /// </summary>
         public static string BetwenString(String line, String start,String end) {
			int beginIndex = line.IndexOf(start);
			if (beginIndex < 0) {
				return "";
			}
	        beginIndex += start.Length;
	        int endIndex = -1;
      		if (end != null) {
      			endIndex = line.IndexOf(end, beginIndex);
      	    }
            if (endIndex == -1) {
                endIndex = line.Length;
            }
            try {

     	    	return line.Substring(beginIndex, endIndex - beginIndex).Trim();
            }
            catch ( System.Exception ex)
            {
                Javi.Poruka(line + " u liniji nedostaje"); return "";
            }
         }

        /// <summary>
        /// A Len of zero or less gives "".
        /// </summary>
        public static String Space(int Len)
		{
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < Len; i++)
				s.Append(" ");
			return s.ToString();
		}

        /// <summary>
        /// Builds "&lt;archive base&gt;\&lt;year&gt;\&lt;subdir&gt;\" and creates it if absent; any
        /// trailing '-' on the base is dropped, and an empty godina falls back to User.Godina.
        /// </summary>
        public static string GetArhivaDir(string subdir, string godina = "")
        {
            string arhivaDir = User.Earhiva.TrimEnd('-');
            string sGod = godina;
            if (godina == "") { sGod = User.Godina.ToString(); };
            arhivaDir = arhivaDir + @"\" + sGod + @"\" + subdir + @"\";
            if (!Directory.Exists(arhivaDir))
            {
                Directory.CreateDirectory(arhivaDir);
            }

            return arhivaDir;
        }
        /// <summary>
        /// Takes the text between the last backslash and the last dot: "C:\a\b.txt" gives "b". A
        /// dot before the last backslash, or no dot, counts as no extension.
        /// </summary>
        public static string GetFileName(string path)
        {
            int pos1 = path.LastIndexOf(@"\");
            int pos2 = path.LastIndexOf(".");
            if (pos2 <= pos1)
            {
                pos2 = path.Length;
            }
            return path.Substring(pos1 + 1, pos2 - 1 - pos1);
        }
        /// <summary>
        /// Keeps a '-' only in the first position, then every digit: "-12a3" gives "-123" and "a-5"
        /// gives "5".
        /// </summary>
        public static string TextToIntString( string text)
        {
            var resultad = new StringBuilder();
            int start = 0;
            if(text.Length > 0 && text[0].ToString() == "-")
            {
                resultad.Append(text[0]);
                start++;
            }
            
            for (int j = start; j < text.Length; ++j)
            {
                if (Char.IsDigit(text[j]))
                    resultad.Append(text[j]);
            }

            return resultad.ToString();
        }
        /// <summary>
        /// Empty text, a lone "-" or a value outside the Int64 range all make Convert throw, and
        /// the method returns 0 for them.
        /// </summary>
        public static Int64 ToInt64(string text)
        {
            string onlydigits = TextToIntString(text);
            try
            {
                return Convert.ToInt64(onlydigits);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A missing name yields null from GetObject, and an object that is not an Image is caught
        /// and also gives null.
        /// </summary>
        public static System.Drawing.Image GetImageFromResx(string imgName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resMan = new ResourceManager(Text.RESNAME, assembly);
            try {
                return (System.Drawing.Image)resMan.GetObject(imgName);
            }
            catch { return null; }
        }

        /// <summary>
        /// Replaces control characters and the characters &lt;&gt;:"/|?* with '_'. Backslashes, and
        /// a leading drive such as "C:\", are kept only when containsFolder is true. Empty results,
        /// and a trailing space or dot, gain "_blank_".
        /// </summary>
        public static String ValidFilename(String filename, Boolean containsFolder = false)
        {
            var result = new StringBuilder(filename.Length + 12);
            int alreadyChecked = 0;

            if (containsFolder)
            {
                var m = System.Text.RegularExpressions.Regex.Match(filename, @"^[a-zA-Z]:\\", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    result.Append(m.Value);
                    alreadyChecked = m.Length;
                }
            }

            for (int i = alreadyChecked; i < filename.Length; ++i)
            {
                char c = filename[i];

                if (c < '\u0020')
                {
                    result.Append('_');
                    continue;
                }

                switch (c)
                {
                    case '<':
                    case '>':
                    case ':':
                    case '"':
                    case '/':
                    case '|':
                    case '?':
                    case '*':
                        result.Append('_');
                        continue;

                    case '\\':
                        result.Append(containsFolder ? c : '_');
                        continue;
                }

                result.Append(c);
            }


            var resultad = result.ToString();

            // Check if the overall filename is empty
            if (resultad == "")
                return "_blank_";

            // Check if the filename ends in a space or in a dot
            if (resultad.EndsWith(" ") || resultad.EndsWith("."))
            {
                resultad = resultad.Substring(0, resultad.Length - 1) + "_blank_";
            }

            result = new StringBuilder(resultad.Length + 12);
            alreadyChecked = 0;

            // Reserved device names as a whole path segment, or before a dot, get "_blank_" after
            // them: "con.txt" gives "con_blank_.txt". The group spans the whole match, so
            // ext.Index equals m.Index.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(resultad, @"(?<=^|\\)(con|prn|aux|nul|com\d|lpt\d)(?=\.|\\|$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                var ext = m.Groups[1];
                if (ext.Index > alreadyChecked)
                {
                    result.Append(resultad.Substring(alreadyChecked, m.Index - alreadyChecked));
                }

                result.Append(ext.Value);

                result.Append("_blank_");
                alreadyChecked = ext.Index + ext.Length;
            }

            // With no device name found, the text from the first pass is returned.
            if (alreadyChecked == 0)
                return resultad;

            // Append the rest of the trailing string
            if (alreadyChecked < resultad.Length)
            {
                result.Append(resultad.Substring(alreadyChecked));
            }

            return result.ToString();
        }
    }
}
