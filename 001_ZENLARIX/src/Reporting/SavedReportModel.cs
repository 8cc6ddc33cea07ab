/*
 * Converts a saved report between its stored form, where type, parameters and filters are strings,
 * and an in-memory form with a resolved Type and typed collections. Deserialize resolves the type
 * name and parses the two JSON strings with the parameter and filter serializer options. Serialize
 * writes them back with the same options, so both directions use the same JSON shape.
 */
using ZENLARIX.Reporting.Filtering;
using ZENLARIX.Reporting.Filtering.Filters;
using ZENLARIX.Reporting.Parameterizing;
using ZENLARIX.Reporting.Parameterizing.Parameters;
using System;
using System.Collections.Generic;
using ZENLARIX.Models.Read.Reporting;
using System.Text.Json.Serialization;

namespace ZENLARIX.Reporting
{
    public class SavedReportModel
    {
        public int ID { get; set; }
        
        public Type CLRType { get; set; }

        public string ReportTitle { get; set; }
        
        /// <summary>
        /// Left out of JSON, and neither Deserialize nor Serialize reads or sets it.
        /// </summary>
        [JsonIgnore]
        public string OriginalReportTitle { get; set; }

        public IEnumerable<ReportParameter> Parameters { get; set; }

        public IEnumerable<Filter> Filters { get; set; }

        public static SavedReportModel Deserialize(SavedReport model)
        {
            var reportModel = new SavedReportModel();

            reportModel.ID = model.ID;
            // Type.GetType returns null when the name cannot be resolved, so CLRType can end up
            // null.
            reportModel.CLRType = Type.GetType(model.CLRType);
            reportModel.ReportTitle = model.ReportTitle;
            reportModel.Parameters = System.Text.Json.JsonSerializer.Deserialize<IEnumerable<ReportParameter>>(model.Parameters, ReportParameterJsonSerialization.ReportParameterSerializationOptions);
            reportModel.Filters = System.Text.Json.JsonSerializer.Deserialize<IEnumerable<Filter>>(model.Filters, FilterJsonSerialization.FilterSerializationOptions);

            return reportModel;
        }

        public static ZENLARIX.Models.Write.Reporting.SavedReport Serialize(SavedReportModel model)
        {
            var parsedParameters = System.Text.Json.JsonSerializer.Serialize<IEnumerable<ReportParameter>>(model.Parameters, ReportParameterJsonSerialization.ReportParameterSerializationOptions);
            var parsedFilters = System.Text.Json.JsonSerializer.Serialize<IEnumerable<Filter>>(model.Filters, FilterJsonSerialization.FilterSerializationOptions);

            // ID is not copied into the write model.
            var reportModel = new ZENLARIX.Models.Write.Reporting.SavedReport();

            // ToString gives the full type name, which Deserialize later passes to Type.GetType.
            reportModel.CLRType = model.CLRType.ToString();
            reportModel.ReportTitle = model.ReportTitle;
            reportModel.Parameters = parsedParameters;
            reportModel.Filters = parsedFilters;

            return reportModel;
        }
    }
}
