/*
 * Describes a report by name, chart type and SQL text, together with its filter rows.
 * TCustomReport owns a Filters collection created empty in the constructor, and each
 * TCustomReportFilter points back through ReportId and TCustomReport; nothing here keeps the two
 * sides in step, so adding a filter does not set its back reference.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TCustomReport
{
    public TCustomReport()
    {
        Filters = new ObservableCollection<TCustomReportFilter>();
    }
    
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int ChartType { get; set; }
    public string Sql { get; set; }
    public Nullable<int> Flags { get; set; }
    public string HyperlinkTextColumn { get; set; }
    public string HyperlinkValueColumn { get; set; }
    public virtual ObservableCollection<TCustomReportFilter> Filters { get; set; }
}

public   class TCustomReportFilter
{
    public int Id { get; set; }
    /// <summary>
    /// Nullable, so a filter can exist without a report id.
    /// </summary>
    public Nullable<int> ReportId { get; set; }
    public Nullable<int> FilterType { get; set; }
    public string ReplacementString { get; set; }
    public string DataSource { get; set; }
    public string Label { get; set; }
    public string Expression { get; set; }
    public virtual TCustomReport TCustomReport { get; set; }
}
}
