/*
 * Loads a key=value settings file into two parallel arrays, dict for keys and values for numbers,
 * indexed by each line's position in the file. ReadSettings must run before the fetch methods
 * return filled data. AUDIO_PATH and DEFAULT_MESSAGE keep their text in separate fields, while
 * every other key's value is parsed as a short. The other methods print a file to the console or
 * write whole files.
 */
using System;
using System.IO;

namespace PCAlarmVer1
{
    class FileReadWrite
    {
        String[] dict = new string[SETTINGS_FILE_MAX_ROWS];
        short[] values = new short[SETTINGS_FILE_MAX_ROWS];
        const int SETTINGS_FILE_MAX_ROWS = 20;
        String audiopath;
        String defaultmessage;

        public void ReadFile(string path)
        {
            String[] lines = System.IO.File.ReadAllLines(path);
            foreach (String line in lines)
            {
                Console.WriteLine("\t" + line);
            }

        }
        public void ReadSettings(string path)
        {
            String[] lines = new String[SETTINGS_FILE_MAX_ROWS];
            lines = System.IO.File.ReadAllLines(System.IO.Path.GetFullPath(path));
            int row = 0;
            foreach (String line in lines)
            {

                // Lines without '=' leave their row empty (null key, zero value) but still advance
                // row, keeping rows aligned with file lines.
                if (line.IndexOf('=') < 0)
                {
                    row++;
                    continue;
                }
                // The key is the text before the first '='; "VOLUME=5" gives key "VOLUME".
                dict[row] = (line.Substring(0, lines[row].IndexOf('=')));
                if (dict[row] != "AUDIO_PATH" && dict[row] != "DEFAULT_MESSAGE")
                {
                    // Numeric keys take the text after the last '=', so "A=B=1" stores 1.
                    values[row] = zero_one(lines[row].Substring(lines[row].LastIndexOf('=') + 1));
                }
                else if (dict[row] == "AUDIO_PATH")
                {
                    // The path keeps everything after the first '=', so it may itself contain '='.
                    audiopath = lines[row].Substring(lines[row].IndexOf('=') + 1);
                    values[row] = 0;
                }
                else if (dict[row] == "DEFAULT_MESSAGE")
                {
                    defaultmessage = lines[row].Substring(lines[row].IndexOf('=') + 1);
                    values[row] = 0;
                }
                Console.WriteLine("Bool:" + values[row] + " Dict:" + dict[row]);



                row++;
            }

        }

        /// <summary>
        /// On parse failure this logs through IOerror and returns 0, so a bad value looks the same
        /// as a real 0.
        /// </summary>
        short zero_one(String line) {
            short result;
            if (short.TryParse(line,out result))
            {
                return result;
            }
            else
            {
                IOerror("01 error. String Value:" + line);
                return 0;
            }
            
        }
        public void WriteFile(string path)
        {
            String[] lines = { "First line", "Second line", "Third line" };
            System.IO.File.WriteAllLines(path, lines);
        }
        public void WriteFileSingleLine(string path, string text)
        {
            System.IO.File.WriteAllText(path, text);
        }
        void IOerror(string what)
        {
            Console.WriteLine("IO ERROR:" + what);
        }
        /// <summary>
        /// Returns the stored array itself, so callers share and can change its rows.
        /// </summary>
        public String[] fetchDict()
        {
            return dict;
        }
        public short[] fetchValues()
        {
            return values;
        }
        public String fetchAudioPath()
        {
            return audiopath;
        }
        public String fetchDefaultMessage()
        {
            return defaultmessage;
        }

    }
}
