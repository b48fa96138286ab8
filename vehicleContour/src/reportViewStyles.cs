namespace vehicleContour
{
    // The report views that dataquery and dataqueryM open by Form1.backdata.ReportStyle. Each is
    // reportViewSd (style 7) with the report file of its style, the one autoPrintbyClid prints.

    /// <summary>ReportStyle 0, the detailed report (新车上牌 / 车辆年检 with the detail option on).</summary>
    public class reportViewASM : reportViewSd
    {
        public reportViewASM() : base("ReportContour") { }
    }

    /// <summary>ReportStyle 0, every other record.</summary>
    public class reportViewASMNj : reportViewSd
    {
        public reportViewASMNj() : base("ReportContourNj") { }
    }

    /// <summary>ReportStyle 1.</summary>
    public class reportViewZc : reportViewSd
    {
        public reportViewZc() : base("ReportContourZc") { }
    }

    /// <summary>ReportStyle 2.</summary>
    public class reportViewGz : reportViewSd
    {
        public reportViewGz() : base("ReportContourGz") { }
    }

    /// <summary>ReportStyle 3.</summary>
    public class reportViewLps : reportViewSd
    {
        public reportViewLps() : base("ReportContourLps") { }
    }

    /// <summary>ReportStyle 4.</summary>
    public class reportViewFst : reportViewSd
    {
        public reportViewFst() : base("ReportContourFst") { }
    }

    /// <summary>ReportStyle 5.</summary>
    public class reportViewFst2 : reportViewSd
    {
        public reportViewFst2() : base("ReportContourFst2") { }
    }

    /// <summary>ReportStyle 6.</summary>
    public class reportViewZg : reportViewSd
    {
        public reportViewZg() : base("ReportContourZg") { }
    }
}
