using System;

namespace QuaveVo.FormulaEngine.Functions
{
    /// <summary>
    /// Marks a method as a formula function and gives it the category, usage line and description
    /// that editing tools list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class FunctionListingAttribute : Attribute
    {
        public FunctionCategory Category { get; set; }
        /// <summary>
        /// Not set by the constructor; stays null unless it is assigned in the attribute usage.
        /// </summary>
        public string CustomCategoryName { get; set; }

        /// <summary>
        /// Usage information, which displays how to use the function and describes the parameters.
        /// Example Usage: DateAddDays(Date, Number Of Days)
        /// </summary>
        public string Usage { get; set; }

        /// <summary>
        /// Describes the function's behavior and results.
        /// Example Description: Returns the given date with the added number of days.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Used to specify additional settings for functions listings.
        /// </summary>
        /// <param name="category">The category with which to list the function, for organization purposes.</param>
        /// <param name="usage">Describes how to use the function and its required parameters.  Visible when listing the function in an editing tool.</param>
        public FunctionListingAttribute(FunctionCategory category, string usage)
        {
            Category = category;
            Usage = usage;
        }
    }
}
