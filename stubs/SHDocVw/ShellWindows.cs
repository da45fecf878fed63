// Stand-in for SHDocVw, the Windows shell's list of open Explorer/browser windows (COM interop).
// Outside Windows there is no shell window list: the list is empty. Only the members the program
// calls are here.
using System.Collections;
using System.Collections.Generic;

namespace SHDocVw
{
    /// <summary>The shell's open windows.</summary>
    public class ShellWindows : IEnumerable
    {
        private readonly List<InternetExplorer> ventanas = new List<InternetExplorer>();

        public IEnumerator GetEnumerator()
        {
            return ventanas.GetEnumerator();
        }
    }

    /// <summary>One shell window.</summary>
    public class InternetExplorer
    {
        /// <summary>Path of the executable hosting the window.</summary>
        public string FullName { get; set; }

        /// <summary>Location shown in the window (a file URL for Explorer windows).</summary>
        public string LocationURL { get; set; }

        /// <summary>Closes the window.</summary>
        public void Quit()
        {
        }
    }
}
