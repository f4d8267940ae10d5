// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime namespace: only the members the plug-in calls.
// It is not AutoCAD; see stubs/README.md.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// The status codes the plug-in and the stand-in's database raise.
    /// </summary>
    public enum ErrorStatus
    {
        OK,
        FileNotFound,
        FileSharingViolation,
        FileAccessErr,
        NotImplementedYet,
        MissingMetafiledata,
        BadDwgHeader,
        NullObjectId,
        WasErased,
        KeyNotFound,
        WrongObjectType
    }

    /// <summary>
    /// AutoCAD's exception: the message is the status name with an 'e' before it, as AutoCAD shows it.
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : base("e" + status)
        {
            ErrorStatus = status;
        }

        public ErrorStatus ErrorStatus { get; private set; }
    }

    /// <summary>
    /// What the host calls when it loads and unloads a plug-in.
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    /// <summary>
    /// Marks a method as a command the user can type at the command line.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; private set; }
    }

    /// <summary>
    /// The status line progress meter, shown plainly on standard output.
    /// </summary>
    public class ProgressMeter : IDisposable
    {
        private int limit;
        private int position;

        public void Start(string displayString)
        {
            position = 0;
            Console.WriteLine("[progress] " + displayString);
        }

        public void SetLimit(int max)
        {
            limit = max;
        }

        public void MeterProgress()
        {
            position++;
        }

        public void Stop()
        {
            if (limit > 0)
                Console.WriteLine("[progress] {0} of {1}", Math.Min(position, limit), limit);
            limit = 0;
        }

        public void Dispose()
        {
        }
    }
}
