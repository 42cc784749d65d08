// Stand-in for Tizen.Applications: the application's folders, here the one beside the program.
using System;
using System.IO;

namespace Tizen.Applications
{
    public class DirectoryInfo
    {
        public string Resource { get; } = Path.Combine(AppContext.BaseDirectory, "res");
    }
}
