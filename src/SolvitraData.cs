using System.Data;

namespace Obsalin
{
    /// <summary>
    /// A record that the callback form sends to the cloud.
    /// </summary>
    public class TransformationSolvitraInter
    {
        public string difNum { get; set; }
        public int status { get; set; }
        public string attr1 { get; set; }
        public string attr2 { get; set; }
        public string attr3 { get; set; }
        public string attr4 { get; set; }
        public string attr5 { get; set; }
        public string attr6 { get; set; }
        public string srcUrl { get; set; }
        public string source { get; set; }
        public string taskid { get; set; }
        public int weeklyLimit { get; set; }
        public int addnumWei { get; set; }
    }

    /// <summary>
    /// An ad block read from a page by the callback form.
    /// </summary>
    public class PrintData
    {
        public string xuhao { get; set; }
        public string shangpin { get; set; }
        public string difNum { get; set; }
        public string WhereAdVertise { get; set; }
        public string ProductType { get; set; }
    }

    /// <summary>
    /// One entry of an ad's exposure log, as the page writes it in JSON.
    /// </summary>
    public class exposure_log
    {
        public long commodityId { get; set; }
        public string advertisementID { get; set; }
        public string adType { get; set; }
    }

    /// <summary>
    /// The list page that GetDetail works on: where it returns to, its rows and how many it takes.
    /// </summary>
    public static class ListPage
    {
        public static string CurrentUrl { get; set; }
        public static DataTable Table { get; } = new DataTable();
        public static int LimitResults { get; set; } = 10;
    }
}
