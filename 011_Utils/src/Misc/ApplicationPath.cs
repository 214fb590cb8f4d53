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
                // The program's own file, without the arguments that follow it on the command line.
                s = Environment.GetCommandLineArgs()[0];
                // A relative argument is resolved against the current directory. The result has no
                // trailing separator, so callers add one.
                s = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(s));

                return s;
            }
        }
    }
}
