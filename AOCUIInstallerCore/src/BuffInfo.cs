/*
 * Edits the first BuffListView element of a GUI file as plain text with regular expressions, not
 * an XML parser. Load reads a file into content and parses icon size, spacing, full size limit,
 * column count and filter; Save writes those values back into content and saves it to the
 * constructor's path. Load must run before Save, and the two paths may differ, which copies edited
 * settings into another file.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

namespace AOC_UI_Installer_Core
{
    public class BuffInfo
    {
        private string buffFile;
        /// <summary>
        /// Whole text of the last loaded file; Save changes only the BuffListView part and writes
        /// the rest back as it was.
        /// </summary>
        private string content;

        public string Filter;
        public int Icon_Size;
        public int Icon_Spacing;
        public int Full_Size_Limit;
        public int Max_Columns;

        public BuffInfo(string BuffPath)
        {
            buffFile = BuffPath;
        }

        public void Save()
        {

            FileInfo fi = new FileInfo(buffFile);
            // StreamWriter does not create folders, so the target directory is created first.
            if (!fi.Directory.Exists)
            {
                Directory.CreateDirectory(fi.Directory.FullName);
            }
            using (StreamWriter sw = new StreamWriter(buffFile))
            {
                string rep;

                // Only the first BuffListView element is edited, and only that one is replaced
                // below; any later BuffListView stays as it was.
                Regex buffListReg = new Regex(@"<BuffListView(?<BuffList>.+?)/>", RegexOptions.Singleline);
                string buffListStr = buffListReg.Match(content).Groups["BuffList"].Value;


                // Both coordinates get Icon_Size, so Icon_Size 32 yields icon_size =
                // "Point(32,32)" however the original was spaced; Replace changes every match
                // inside the element.
                Regex reg = new Regex(@"icon_size(.*?)=(.*?)""Point\((.+?)\)""", RegexOptions.Singleline);
                rep = @"icon_size = ""Point(" + this.Icon_Size + "," + this.Icon_Size + @")""";
                buffListStr = reg.Replace(buffListStr, rep);


                reg = new Regex(@"icon_spacing(.*?)=(.*?)""Point\((.+?)\)""", RegexOptions.Singleline);
                rep = @"icon_spacing = ""Point(" + this.Icon_Spacing + "," + this.Icon_Spacing + @")""";
                buffListStr = reg.Replace(buffListStr, rep);


                reg = new Regex(@"full_size_limit(.*?)""(.*?)""", RegexOptions.Singleline);
                rep = @"full_size_limit = """ + this.Full_Size_Limit + @"""";
                buffListStr = reg.Replace(buffListStr, rep);


                reg = new Regex(@"max_columns(.*?)""(.*?)""", RegexOptions.Singleline);
                rep = @"max_columns = """ + this.Max_Columns + @"""";
                buffListStr = reg.Replace(buffListStr, rep);


                reg = new Regex(@"filter(.*?)""(.*?)""", RegexOptions.Singleline);
                rep = @"filter = """ + this.Filter + @"""";
                buffListStr = reg.Replace(buffListStr, rep);

                // The capture excluded the tag name and the closing "/>", so they are added back
                // before this text replaces the original element.
                buffListStr = "<BuffListView" + buffListStr + "/>";



                content = buffListReg.Replace(content, buffListStr, 1);

                sw.Write(content);
                sw.Flush();
                sw.Close();
            }
        }

        public void Load(string loadFile)
        {

            using (StreamReader sr = new StreamReader(loadFile))
            {
                content = sr.ReadToEnd();

                Regex reg = new Regex(@"<BuffListView(?<BuffList>.+?)/>", RegexOptions.Singleline);
                string buffListStr = reg.Match(content).Groups["BuffList"].Value;

                // Only the text before the first comma is taken, e.g. "Point(32,40)" gives 32, and
                // Save writes it to both coordinates; without Singleline, icon_size and its "("
                // must be on one line.
                reg = new Regex(@"icon_size(.*?)\((?<IconSize>.+?),");
                Match mat = reg.Match(buffListStr);
                // A missing attribute leaves an empty group value, which makes int.Parse throw
                // FormatException.
                this.Icon_Size = int.Parse(mat.Groups["IconSize"].Value);


                reg = new Regex(@"icon_spacing(.*?)\((?<IconSpacing>.+?),", RegexOptions.Singleline);
                mat = reg.Match(buffListStr);
                this.Icon_Spacing = int.Parse(mat.Groups["IconSpacing"].Value);


                reg = new Regex(@"full_size_limit(.*?)""(?<FullSizeLimit>.+?)""", RegexOptions.Singleline);
                mat = reg.Match(buffListStr);
                this.Full_Size_Limit = int.Parse(mat.Groups["FullSizeLimit"].Value);

                reg = new Regex(@"max_columns(.*?)""(?<MaxColumns>.+?)""", RegexOptions.Singleline);
                mat = reg.Match(buffListStr);
                this.Max_Columns = int.Parse(mat.Groups["MaxColumns"].Value);


                reg = new Regex(@"filter(.*?)""(?<Filter>.+?)""", RegexOptions.Singleline);
                mat = reg.Match(buffListStr);
                this.Filter = mat.Groups["Filter"].Value;
                // Spaces are stripped, so "a, b" loads as "a,b" and is saved that way.
                this.Filter = this.Filter.Replace(" ", "");

                sr.Close();
            }
        }
    }
}
