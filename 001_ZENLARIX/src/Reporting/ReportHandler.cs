/*
 * Builds a Telerik report of type T in one pass. Generate creates the report, appends the given
 * filters and parameters to the handler's lists, and awaits the subclass's Configure, which fills
 * in the report and can read those lists. It then sets the culture, feeds a header subreport if
 * one exists, and copies injected values into matching report parameters. Culture, weight unit,
 * shared header information and time zone come from the providers once, when the handler is
 * constructed, and are reused for every report it generates. GenerateReport is the entry used
 * through IReportHandler and returns the same report typed as the base Report.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Models;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using ZENLARIX.Services;
using BriteLor.Properties;
using Telerik.Reporting;
using ReportParameter = ZENLARIX.Reporting.Parameterizing.Parameters.ReportParameter;

namespace ZENLARIX.Reporting
{
    public abstract class ReportHandler<T>(
        ICultureProvider cultureProvider,
        IWeightUnitProvider weightUnitProvider,
        ISharedReportHeaderInformationProvider reportHeaderInformationProvider,
        ITimeZoneProvider timeZoneProvider)
        : IReportHandler
        where T : Report, new()
    {
        private CultureInfo _culture = cultureProvider.GetCulture();
        private string _weightUnit = weightUnitProvider.GetWeightUnit();
        private SharedReportHeaderInformation _sharedReportHeaderInformation = reportHeaderInformationProvider.GetSharedReportHeaderInformation();
        /// <summary>
        /// Subclasses can use this in their own Configure logic; Generate itself never applies it.
        /// </summary>
        protected TimeZoneInfo _timeZone = timeZoneProvider.GetTimeZone();

        public abstract Task Configure(T report, CancellationToken cancellationToken);
            
       /// <summary>
       /// Filled by Generate before Configure runs, so subclasses see the caller's filters when
       /// they build the report.
       /// </summary>
       public List<Filter> Filters { get; } = new();

       /// <summary>
       /// The filters of one type among those given to Generate.
       /// </summary>
       protected IEnumerable<TFilter> FiltersOfType<TFilter>() => Filters.OfType<TFilter>();

       public List<ReportParameter> Parameters { get; } = new();

        /// <summary>
        /// Keys are matched by exact name against the report's declared parameters; keys with no
        /// matching parameter are ignored.
        /// </summary>
        private Dictionary<string,object?> InjectionParameters = new Dictionary<string, object?>();
            
        public async Task<T> Generate(string? reportTitle = null, IEnumerable<Filter>? filters = null,
            IEnumerable<ReportParameter>? parameters = null, CancellationToken cancellationToken = new())
        {
            // When no title is given, the report Name falls back to a fixed default, but the
            // header Title below stays null.
            var report = new T()
            {
                Name = reportTitle ?? "BriteLor Report"
            };

            if (filters != null)
                Filters.AddRange(filters);
            
            if (parameters != null)
                Parameters.AddRange(parameters);

            // Configure must run after the lists are filled. The culture is assigned after it, so
            // it replaces any culture Configure set.
            await Configure(report, cancellationToken);
            report.Culture = _culture;

            // The true argument makes Find search nested items too. SingleOrDefault throws if more
            // than one item has this name, and the as cast gives null when the match is not a
            // SubReport.
            var headerSubreport =
                report.Items.Find("headerSubreport", true).SingleOrDefault() as SubReport;

            if (headerSubreport is not null)
            {
                var headerInformation = new ReportHeaderInformation(_sharedReportHeaderInformation)
                {
                    Title = reportTitle,
                };

                // The subreport binds to a one-element list, so its header renders once.
                headerSubreport.DataSource = new List<ReportHeaderInformation>() { headerInformation };
            }

            InjectionParameters["DefaultWeightUnit"] = _weightUnit;
            InjectionParameters["ReportDisclaimer"] = Strings.BriteLorReportingConfidential + System.Environment.NewLine +Strings.BriteLorReportingDisclaimer;

            // Only parameters the report definition declares receive values. For example, a report
            // without a DefaultWeightUnit parameter simply does not get the weight unit.
            foreach (var parameter in report.ReportParameters)
            {
                if(InjectionParameters.TryGetValue(parameter.Name,out var value))
                    parameter.Value = value;
            }

            return report;
        }

        public async Task<Report> GenerateReport(string reportTitle, IEnumerable<Filter>? filters = null,
            IEnumerable<ReportParameter>? parameters = null, CancellationToken cancellationToken = new())
        {
            return await Generate(reportTitle, filters, parameters, cancellationToken);
        }
    }
}
