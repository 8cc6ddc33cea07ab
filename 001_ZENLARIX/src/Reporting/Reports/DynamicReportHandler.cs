using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using ZENLARIX.Models;
using ZENLARIX.Models.Read.Reporting;
using ZENLARIX.Services;
using HorizontalAlign = Telerik.Reporting.Drawing.HorizontalAlign;

namespace ZENLARIX.Reporting.Reports;

public abstract class DynamicReportHandler<T> : ReportHandler<T> where T : Report, new()
{
    public List<Tuple<string, SortDirection>> Sorts { get; set; }
    public ReportGenerationSettings ReportGenerationSettings { get; set; }
    protected abstract void AddModelsToTable(Table table);

    public DynamicReportHandler(ICultureProvider cultureProvider, IWeightUnitProvider weightUnitProvider, ISharedReportHeaderInformationProvider reportHeaderInformationProvider, ITimeZoneProvider timeZoneInfoProvider)
        : base(cultureProvider, weightUnitProvider, reportHeaderInformationProvider, timeZoneInfoProvider)
    {

    }


    public override async Task Configure(T report, CancellationToken cancellationToken)
    {
        report = ReportSetup(report);

        Table table = GenerateTable();

        // The finished table goes into the report's detail section. Configure completes
        // synchronously despite being async.
        report.Items.FindItem(typeof(DetailSection)).Items.Add(table!);
    }

    T ReportSetup(T report)
    {
        var reportHeaderSection = report.Items.FindItem(typeof(ReportHeaderSection));
        var detailSection = report.Items.FindItem(typeof(DetailSection));
        var pageFooterSection = report.Items.FindItem(typeof(PageFooterSection));
        // The shared header subreport is 8 by 1.3 inches at the section's top left. Its source
        // depends on orientation.
        SubReport subReport = new SubReport
        {
            Name = "headerSubreport",
            Location = new PointU(Unit.Inch(0), Unit.Inch(0)),
            Size = new SizeU(Unit.Inch(8), Unit.Inch(1.3))
        };

        reportHeaderSection.Items.AddRange(new ReportItemBase[] { subReport });

        switch (ReportGenerationSettings.ReportOrientation)
        {
            case ReportOrientation.Portrait:
                subReport.ReportSource = new TypeReportSource { TypeName = "ZENLARIX.Reporting.ReportHeader, ZENLARIX, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null" };
                break;
            case ReportOrientation.Landscape:
                subReport.ReportSource = new TypeReportSource { TypeName = "ZENLARIX.Reporting.ReportHeaderLandscape, ZENLARIX, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null" };
                // Only landscape layouts move the page footer. Portrait keeps the footer as it is.
                AdjustFooterSectionToLandscape((PageFooterSection)pageFooterSection, report.PageSettings);
                break;
            case ReportOrientation.LandscapeLegal:
                subReport.ReportSource = new TypeReportSource { TypeName = "ZENLARIX.Reporting.ReportHeaderLandscapeLegal, ZENLARIX, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null" };
                // PaperKind is set before the footer adjustment so the width is computed from
                // legal paper size.
                report.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Legal;
                AdjustFooterSectionToLandscape((PageFooterSection)pageFooterSection, report.PageSettings);
                break;
        }

        // Change font size based on UI selection
        reportHeaderSection.Style.Font.Size = Unit.Point(ReportGenerationSettings.FontSize);
        detailSection.Style.Font.Size = Unit.Point(ReportGenerationSettings.FontSize);
        pageFooterSection.Style.Font.Size = Unit.Point(ReportGenerationSettings.FontSize);

        return report;
    }

    Table GenerateTable()
    {
        bool isSummaryMode = ReportGenerationSettings.ReportStyle == ReportStyle.Summary; // See if Report Style is set to Summary Version

        Table table = new Table
        {
            Name = "LoadTable",
            Location = new PointU(Unit.Inch(0.2), Unit.Inch(0.2)),
            Size = new SizeU(Unit.Inch(0.500), Unit.Inch(0.4790)),
            ColumnHeadersPrintOnEveryPage = true
        };

        // This row becomes the detail row. In detail mode it sits after one header row per group
        // with ShowGroupHeader, so its index is that count; in summary mode it is row 0.
        table.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.24)));


        TextBox textBox2 = new TextBox();

        TableGroup detailTableGroup = new TableGroup
        {
            Name = "detailTableGroup",
            ReportItem = textBox2
        };

        // A Grouping with a null expression makes this the detail group, so it repeats once per
        // data record.
        detailTableGroup.Groupings.Add(new Grouping(null));

        table.Items.AddRange(new ReportItemBase[] { textBox2 });
        table.RowGroups.Add(detailTableGroup);

        foreach (var sorting in Sorts)
        {
            // Sort field names go straight into the expression, so they must match data field
            // names exactly.
            table.Sortings.Add(new Sorting($"=Fields.{sorting.Item1}", sorting.Item2));
        }

        // Groups are processed innermost first (highest OrderID first). Each grouping pass wraps
        // the current RowGroups[0], so the group with the lowest OrderID ends up outermost.
        var reportGroups = ReportGenerationSettings.ReportGroups.OrderByDescending(x => x.OrderID).ToList();

        // In summary mode only columns with an aggregate function are kept. Grouped properties are
        // always removed because their values appear in group headers, footers or group columns
        // instead.
        var columns = ReportGenerationSettings.ReportColumns
                                .Where(x => (!isSummaryMode || !string.IsNullOrEmpty(x.AggregateFunction)))
                                .ExceptBy(reportGroups.Select(x => x.PropertyName), x => x.PropertyName)
                                .ToList();

        //Handle Report Generation for both Summary and Detail Versions of the report
        if (isSummaryMode)
        {
            SummaryReportGeneration(table, reportGroups, columns);
        }
        else
        {
            GenerateReportGroupings(table, reportGroups, columns);
        }

        // Columns are added after the groupings so their cells land in the row indexes the
        // grouping step left free.
        GenerateReportColumns(table, columns, reportGroups, ReportGenerationSettings);

        // The report footer is added last so its row follows all group and detail rows.
        GenerateReportFooter(table, reportGroups, columns, isSummaryMode);

        AddModelsToTable(table);
        return table;
    }

    void SummaryReportGeneration(Table table, List<ReportGroup> groups, List<ReportColumn> columns)
    {
        // Without groups, summary mode adds no group rows; only the column row and the report
        // totals row are built.
        if (groups.Count <= 0)
        {
            return;
        }

        int startingRow = 1; //Counter to start at row 1 for all calls

        foreach (var group in groups) //When creating grouping
        {
            //Create the GroupFooter text boxes and create a grouping for them
            if (group.ShowGroupFooter)
            {
                int counter = 0;
                foreach (var grouping in groups.OrderBy(x => x.OrderID).ToList())
                {
                    TextBox textBox = new TextBox
                    {
                        Name = grouping.HeaderDescription + "GroupingCell",
                        Height = Unit.Inch(0.200),
                        Width = Unit.Inch(1),
                    };

                    // Only the first footer pass fills the row with each group's value, one column
                    // per group in OrderID order.
                    if (startingRow == 1)
                    {
                        textBox.Value = "=Fields." + grouping.PropertyName;
                        table.Body.SetCellContent(startingRow, counter, textBox);
                    }
                    else if (groups.Last() == grouping)
                    {
                        textBox.Style.TextAlign = HorizontalAlign.Right;
                        textBox.Style.Font.Bold = true;
                        textBox.Format = "{0} Totals: ";
                        textBox.Value = "=Fields." + group.PropertyName;
                        table.Body.SetCellContent(startingRow, counter, textBox, 1, groups.Count);
                    }

                    counter++;
                }

                // With SummaryReport being all one horizontal display we want to remove any unnecessary child groupings
                var lastTableGroup = table.RowGroups[0];
                // The row groups are rebuilt so the current group wraps the existing structure.
                // Without this, every group would nest a new copy.
                table.RowGroups.Clear();

                // Then adding information that's not being removed
                TableGroup tableGroup = new TableGroup
                {
                    Name = $"{group.PropertyName}Group",
                    ReportItem = new TextBox()
                };
                tableGroup.Groupings.Add(new Grouping($"=Fields.{group.PropertyName}"));
                tableGroup.Sortings.Add(new Sorting($"=Fields.{group.PropertyName}"));
                tableGroup.ChildGroups.Add(lastTableGroup);

                // Create a new table group and add a textbox to hold the footer group information
                var footerTableGroup = new TableGroup
                {
                    Name = $"{group.PropertyName}FooterGrouping",
                };

                table.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.200)));

                //Grab the groupCount value so that we can add the resulting total to the footer section
                int groupCount = counter;

                // Add in textboxes that are to serve as aggregate footers by iterating through the report columns 
                // collection
                foreach (var column in columns)
                {
                    var function = column.AggregateFunction;

                    var textBox = new TextBox
                    {
                        Name = group.HeaderDescription + "Footer",
                        Height = Unit.Inch(0.200),
                        Width = Unit.Inch(1),
                    };

                    if (column.Format != null)
                    {
                        textBox.Format = "{0:" + column.Format.Value + "}";
                    }


                    switch (function)
                    {
                        case "SumFunction":
                            textBox.Value = $"=Sum(Fields.{column.PropertyName})";
                            break;
                        case "CountFunction":
                            textBox.Value = $"=Count(Fields.{column.PropertyName})";
                            break;
                    }

                    // Aggregates start after the group columns. With two groups the first
                    // aggregate goes in column 2.
                    table.Body.SetCellContent(startingRow, groupCount, textBox);
                    groupCount++;
                }

                tableGroup.ChildGroups.Add(footerTableGroup);

                startingRow++;

                table.RowGroups.Add(tableGroup);
            }
        }
    }

    static void GenerateReportGroupings(Table table, List<ReportGroup> groups, List<ReportColumn> columns)
    {
        if (groups.Count > 0)
        {
            // Header rows are filled from the bottom up, because the innermost group is handled
            // first and its header sits just above the detail row. With two header groups, rows 1
            // and 0 are used and the detail row lands at index 2.
            int startingRow = groups.Where(x => x.ShowGroupHeader).Count() - 1;
            // Footer rows start below the detail row, at header count plus one. With two headers
            // the first footer goes in row 3, and the innermost group's footer comes first.
            int startingRowFooter = groups.Sum(x => Convert.ToInt32(x.ShowGroupHeader)) + 1;
            foreach (var group in groups)
            {
                // Create a table group and get reference to sub group;
                var lastTableGroup = table.RowGroups[0];
                table.RowGroups.Clear();
                TableGroup tableGroup = new TableGroup
                {
                    Name = $"{group.PropertyName}Group",
                    ReportItem = new TextBox()
                };

                tableGroup.Groupings.Add(new Grouping($"=Fields.{group.PropertyName}"));
                tableGroup.Sortings.Add(new Sorting($"=Fields.{group.PropertyName}"));


                // If the group has footers and headers add them
                if (group.ShowGroupHeader)
                {
                    TextBox textBox = new TextBox
                    {
                        Name = group.HeaderDescription + "Content",
                        Height = Unit.Inch(0.200),
                        Width = Unit.Inch(1),
                        Value = "=Fields." + group.PropertyName
                    };

                    textBox.Style.Font.Bold = true;
                    // Indents 5 points per nesting level, so the outermost header (row 0) has no
                    // indent and row 2 gets 10 points.
                    textBox.Style.Padding.Left = Unit.Point((startingRow) * 5.0);

                    // Create a new table group and add a textbox to hold the header group information
                    var headerTableGroup = new TableGroup
                    {
                        Name = $"{group.PropertyName}HeaderGrouping",
                    };

                    // Then adding information that's not being removed
                    table.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.200)));
                    table.Body.SetCellContent(startingRow, 0, textBox, 1, columns.Count);


                    // Add header to tablegroup and set the row it's to be displayed in
                    tableGroup.ChildGroups.Add(headerTableGroup);
                    // The next, outer group's header goes one row higher.
                    startingRow--;
                }

                tableGroup.ChildGroups.Add(lastTableGroup);

                if (group.ShowGroupFooter)
                {
                    // Create a new table group and add a textbox to hold the footer group information
                    var footerTableGroup = new TableGroup
                    {
                        Name = $"{group.PropertyName}FooterGrouping",
                    };

                    table.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.200)));

                    // Add in textboxes that are to serve as footers by iterating through the report columns collection
                    int counter = 0;
                    foreach (var column in columns)
                    {
                        var function = column.AggregateFunction;

                        var textBox = new TextBox
                        {
                            Name = group.HeaderDescription + "Footer",
                            Height = Unit.Inch(0.200),
                            Width = Unit.Inch(1),
                        };

                        if (column.Format != null)
                        {
                            textBox.Format = "{0:" + column.Format.Value + "}";
                        }
                        if (!String.IsNullOrEmpty(function))
                        {
                            switch (function)
                            {
                                case "SumFunction":
                                    textBox.Value = $"=Sum(Fields.{column.PropertyName})";
                                    break;
                                case "CountFunction":
                                    textBox.Value = $"=Count(Fields.{column.PropertyName})";
                                    break;
                            }
                        }

                        // The first footer cell always shows the group label, replacing any
                        // aggregate already set for the first column.
                        if (counter == 0)
                        {
                            textBox.Format = "{0} Totals: ";
                            textBox.Value = $"=Fields.{group.PropertyName}";
                            textBox.Style.Font.Bold = true;
                            // OrderID 1 gets no indent and OrderID 3 gets 10 points, matching the
                            // header indentation by level.
                            textBox.Style.Padding.Left = Unit.Point((group.OrderID - 1) * 5.0);
                        }

                        table.Body.SetCellContent(startingRowFooter, counter, textBox);
                        counter++;
                    }

                    // Add footer to tablegroup and set the row it's to be displayed in
                    tableGroup.ChildGroups.Add(footerTableGroup);
                    startingRowFooter++;
                }

                table.RowGroups.Add(tableGroup);
            }
        }
    }

    static void GenerateReportFooter(Table table, List<ReportGroup> groups, List<ReportColumn> columns, bool isSummaryVersion)
    {
        // Create a table group and add a textbox to hold the footer group information
        TableGroup tableGroup = new TableGroup
        {
            Name = "TableFooterGrouping",
        };

        table.Body.Rows.Add(new TableBodyRow(Unit.Inch(0.200)));

        //Get the row index for the next row to write to
        int footerRowIndex = isSummaryVersion ? groups.Where(f => f.ShowGroupFooter).Count() + 1 : table.Body.Rows.Count - 1;
        // In summary mode aggregate totals start to the right of the group columns. With two
        // groups the first total goes in column 2.
        int columnIndex = (isSummaryVersion) ? groups.Count : 0;

        //Setup SummaryFooter information instead of displaying all the empty columns        
        if (isSummaryVersion)
        {
            foreach (var group in groups)
            {
                var totalsTextBox = new TextBox
                {
                    Name = group.HeaderDescription + "Footer",
                    Height = Unit.Inch(0.200),
                    Width = Unit.Inch(1),
                    Value = "Report Totals:"
                };

                totalsTextBox.Style.Font.Bold = true;
                // The label spans the group columns. The loop writes the same cell once per group,
                // so the last write is what remains.
                table.Body.SetCellContent(footerRowIndex, 0, totalsTextBox, 1, columnIndex);
            }
        }

        // Add in textboxes that are to serve as footers by iterating through the report columns collection
        foreach (var column in columns)
        {
            var function = column.AggregateFunction;
            var textBox = new TextBox
            {
                Name = column.HeaderDescription + "Footer",
                Height = Unit.Inch(0.200),
                Width = Unit.Inch((double)column.ReportColumnWidth),
            };
            if (column.Format != null)
            {
                textBox.Format = "{0:" + column.Format.Value + "}";
            }
            if (!String.IsNullOrEmpty(function))
            {
                switch (function)
                {
                    case "SumFunction":
                        textBox.Value = $"=Sum(Fields.{column.PropertyName})";
                        break;
                    case "CountFunction":
                        textBox.Value = $"=Count(Fields.{column.PropertyName})";
                        break;
                }
            }

            // In detail mode the first column holds the "Report Totals:" label in place of its
            // aggregate.
            if (columnIndex == 0)
            {
                textBox.Value = "Report Totals:";
                textBox.Style.Font.Bold = true;
            }

            table.Body.SetCellContent(footerRowIndex, columnIndex, textBox);

            columnIndex++;
        }

        // Then adding information that's not being removed
        table.RowGroups.Add(tableGroup);
    }

    static void GenerateReportColumns(Table table, List<ReportColumn> columns, List<ReportGroup> groups, ReportGenerationSettings settings)
    {
        var isSummaryVersion = settings.ReportStyle == ReportStyle.Summary;
        int startingCell = 0;

        // With SummaryReport being all one horizontal display we want to show our grouping columns in the headers
        int startingRow = isSummaryVersion ? 0 : groups.Where(x => x.ShowGroupHeader).Count();

        if (isSummaryVersion)
        {
            foreach (var group in groups.OrderBy(x => x.OrderID).ToList())
            {
                //Setup a column header for the group
                var columnSetupForGroup = settings.ReportColumns.SingleOrDefault(x => x.PropertyName == group.PropertyName);

                // A group property not among the report columns falls back to a width of 1 inch.
                double groupWidth = columnSetupForGroup?.ReportColumnWidth ?? 1;
                bool textCanGrow = columnSetupForGroup?.CanGrow ?? false;

                var textBoxHeader = new TextBox
                {
                    Name = $"textBoxHeader{group.PropertyName}",
                    Size = new SizeU(Unit.Inch(groupWidth), Unit.Inch(0.200)),
                    Style =
                    {
                        BackgroundColor = Color.FromArgb(59, 152, 43),
                        BorderStyle = { Default = BorderType.Solid },
                        Color = Color.White,
                        VerticalAlign = VerticalAlign.Middle,
                        Font = { Bold = true, Italic = true, Size = Unit.Point(settings.FontSize) },
                        LineStyle = LineStyle.Solid,
                        Visible = true
                    },
                    StyleName = "Normal.TableHeader",
                    Value = group.HeaderDescription ?? "",
                    CanGrow = textCanGrow
                };
                // The body column for a group is 0.5 inch, whatever width its header text box has.
                table.Body.Columns.Add(new TableBodyColumn(Unit.Inch(0.5)));
                TableGroup headerGroup = new TableGroup
                {
                    Name = $"{group.PropertyName}Column",
                    ReportItem = textBoxHeader
                };

                table.ColumnGroups.Add(headerGroup);

                // Add cell
                var cellBox = new TextBox
                {
                    Name = $"{group.PropertyName}Cell",
                    Size = new SizeU(Unit.Inch(groupWidth), Unit.Inch(0.200)),
                    StyleName = "Normal.TableBody",
                    Value = group.HeaderDescription ?? "",
                    CanGrow = textCanGrow,
                    Visible = !isSummaryVersion
                };

                // Create a new enumeration of report columns and bind them to the newly created textboxes
                table.Body.SetCellContent(startingRow, startingCell, cellBox);

                // Add the header and cell to the report
                table.Items.AddRange(new ReportItemBase[] { textBoxHeader, cellBox });

                startingCell++;
            }
        }

        //Proceed to add in report columns after the groupings have been added
        foreach (var column in columns)
        {
            // Create a new header and set the textbox properties for it
            string headerText = column.HeaderDescription;
            string propertyName = column.PropertyName;

            var headerGroup = new TableGroup();
            var textBoxHeader = new TextBox();

            var cellBox = new TextBox();

            textBoxHeader.Name = $"textBoxHeader{propertyName}";
            textBoxHeader.Size = new SizeU(Unit.Inch((double)column.ReportColumnWidth), Unit.Inch(0.200));
            textBoxHeader.Style.BackgroundColor = Color.FromArgb(59, 152, 43);
            textBoxHeader.Style.BorderStyle.Default = BorderType.Solid;
            textBoxHeader.Style.Color = Color.White;
            textBoxHeader.Style.VerticalAlign = VerticalAlign.Middle;
            textBoxHeader.Style.Font.Bold = true;
            textBoxHeader.Style.Font.Italic = true;
            // Header text uses the selected font size like the report sections.
            textBoxHeader.Style.Font.Size = Unit.Point(settings.FontSize);
            textBoxHeader.Style.LineStyle = LineStyle.Solid;
            textBoxHeader.Style.Visible = true;
            textBoxHeader.StyleName = "Normal.TableHeader";
            textBoxHeader.Value = headerText ?? "";
            textBoxHeader.CanGrow = column.CanGrow;

            table.Body.Columns.Add(new TableBodyColumn(Unit.Inch((double)column.ReportColumnWidth)));
            headerGroup.Name = $"{propertyName}Column";
            headerGroup.ReportItem = textBoxHeader;
            table.ColumnGroups.Add(headerGroup);

            // Now that we have our header and body we can align them. Keeping the same properties for both
            cellBox.Name = $"{propertyName}Cell";
            cellBox.Size = new SizeU(Unit.Inch((double)column.ReportColumnWidth), Unit.Inch(0.200));
            cellBox.StyleName = "Normal.TableBody";
            cellBox.Value = "=Fields." + propertyName;
            cellBox.CanGrow = column.CanGrow;
            // In summary mode the detail cells are hidden, so only group values and aggregates
            // show.
            cellBox.Visible = !isSummaryVersion;
            // Enum.Parse throws if TextAlignment is null or not a HorizontalAlign member name.
            cellBox.Style.TextAlign = (HorizontalAlign)Enum.Parse(typeof(HorizontalAlign), column.TextAlignment);
            if(column.Format != null)
            {
                cellBox.Format = "{0:" + column.Format.Value + "}";
            }
            // Create a new enumeration of report columns and bind them to the newly created textboxes

            table.Body.SetCellContent(startingRow, startingCell, cellBox);

            // Add the header and cell to the report
            table.Items.AddRange(new ReportItemBase[] { textBoxHeader, cellBox });

            startingCell++;
        }
    }

    static void AdjustFooterSectionToLandscape(PageFooterSection pageFooterSection, PageSettings pageSettings)
    {
        // Set the report to landscape orientation
        pageSettings.Landscape = true;

        // Calculate available width after accounting for margins
        float availableWidth = pageSettings.PaperSize.Height.Value -
                              (pageSettings.Margins.Left.Value + pageSettings.Margins.Right.Value);


        //Grab the pageInfoTextBox for re-adjustment
        TextBox pageInfoTextBox = pageFooterSection.Items.SingleOrDefault(x => x.Name.Equals("pageInfoTextBox")) as
            TextBox;

        // Adjust the footer text's position horizontally to right align it but keep it onscreen
        pageInfoTextBox.Location = new PointU(Unit.Inch(Math.Abs(availableWidth - pageInfoTextBox.Width.Value)),
            Unit.Inch(0.55));
    }

}
