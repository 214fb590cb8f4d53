using System;

namespace Utils.Misc {
    public static class ApplicationPath {

        public static String CommandLine
        {
            get { return Environment.CommandLine; }
        }

        public static String CommandPath
        {
            get
            {
                String s;
                s = CommandLine;
                s = s.Remove(s.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                s = s.Trim('\"');

                return s;
            }
        }
    }
}
