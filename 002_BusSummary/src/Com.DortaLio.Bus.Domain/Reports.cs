/*
 * Declares one Report subclass per report, so the class name selects the statement resource.
 * Subclasses of the generic Report<TModel> also get a parameterless Query that returns their model
 * type, while the others call Query<T> with a row type the caller chooses. Renaming a class
 * changes which resource it reads.
 */
using Com.DortaLio.Bus.Models;

namespace Com.DortaLio.Bus.Domain.Reports
{
    // 报表：未指定键时，语句为 Sql/类名.sql

    public class ReportBuscarlistData : Report { }
    public class ReportBussitelistData : Report { }
    public class ReportBusstationlistData : Report { }

    public class ReportRoutecardanalyzeData : Report { }
    public class ReportPassflow : Report { }
    public class ReportSaleanalyzeData : Report { }
    public class ReportCIA : Report { }
    public class ReportStdcoeffby10th : Report { }
    public class ReportNetInvest : Report { }
    /// <summary>
    /// Query() returns SplysecuPiorfacility rows, but the resource is still keyed by the name
    /// ReportSplysecuPiorfacility, not by the model name.
    /// </summary>
    public class ReportSplysecuPiorfacility : Report<SplysecuPiorfacility> { }

    public class ReportFlontime : Report { }
    public class ReportDepclsData : Report { }
    public class ReportDepintervalData : Report { }
    public class ReportClsRationality : Report { }
    public class ReportDepontime : Report { }
    public class ReportAvgInterval : Report { }

    /// <summary>
    /// The class name differs from its model's name, TransCapabilityData, and it is this class name
    /// that keys the resource.
    /// </summary>
    public class ReportTranssCapabilityData : Report<TransCapabilityData> { }
    public class ReportUtilizationData : Report<UtilizationData> { }
    public class ReportRouteInvestAnalyzeData : Report<RouteInvestAnalyzeData> { }
    public class ReportCaranalyzeData : Report<CaranalyzeData> { }
    public class ReportCapaanalyzeData : Report<CapaanalyzeData> { }

    public class ReportOptionData : Report { }
    public class ReportEnterpriseData : Report { }
    public class ReportStaffData : Report { }
    public class ReportRouteData : Report { }
    public class ReportBusInfo : Report { }
    public class ReportSiteData : Report { }
    public class ReportStationData : Report { }
    public class ReportPlanData : Report { }
    public class ReportArrlftData : Report { }
    public class ReportRouteInfo : Report { }
    public class ReportDispatchData : Report { }
}
