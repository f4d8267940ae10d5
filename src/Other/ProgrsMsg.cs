using System.Collections.Generic;

namespace BelneNor.Other
{
    /// <summary>
    /// What a folder scan has found so far; one instance is shared by the whole recursion.
    /// </summary>
    public class ProgrsMsg
    {
        public List<string> files = new List<string>();
        public int dwgcount;
        public int successfldrindx;
        public int failedfldrindx;
    }
}
