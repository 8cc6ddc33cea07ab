/*
 * Class-level attribute that carries a single PrintJob value, set through its constructor and
 * exposed read-only.
 */
using ZENLARIX.Models;
using System;

namespace ZENLARIX.Reporting
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PrintJobAttribute : Attribute
    {
        public PrintJob PrintJob { get; }

        public PrintJobAttribute(PrintJob printJob)
        {
            PrintJob = printJob;
        }
    }
}
