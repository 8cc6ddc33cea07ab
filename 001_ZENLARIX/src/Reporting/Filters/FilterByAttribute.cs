using System;

namespace ZENLARIX.Reporting.Filters
{
    /// <summary>
    /// Multiple uses are allowed so a report handler can declare each filter it accepts as a
    /// separate attribute on the class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FilterByAttribute : Attribute
    {
        public Type FilterType { get;}

        public bool Required { get; set; }

        public bool IsSingleInstance { get; set; }

        public Type? ToggleParameter { get; set; }

        public Type? ToggleFilter { get; set; }

        /// <summary>
        /// You can use this to flesh out things if you don't want to create a whole new Filter type.
        /// Using this parameter will allow you to make additional checks with the FilterParameters, without needing to create a new FilterType
        /// attached to the report
        /// </summary>
        public object? FilterParameters { get; set; }

        /// <summary>
        /// The filter type is the only constructor argument; every other setting is optional and
        /// given by name.
        /// </summary>
        public FilterByAttribute(Type filterType)
        {
            FilterType = filterType;
        }
    }
}
