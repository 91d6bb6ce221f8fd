/*
 * Supplies a fixed set of fourteen in-memory file entries as a queryable sequence. Each read of
 * MyFiles builds a new list, so changes made to returned objects never carry over to later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TelerikMvcDemo.Models
{
    public class MyFileRepository : IMyFileRepository
    {

        /// <summary>
        /// Each get rebuilds every entry, so AddDate values come from the clock at read time and
        /// differ slightly between two reads.
        /// </summary>
        public IQueryable<MyFile> MyFiles
        {
            get
            {
                // IDs are fixed literals, so an ID posted from a page built in one request still
                // matches the entry rebuilt in a later request. AddDate is relative to now: the
                // first eight entries are dated now and the rest one to five days earlier. For
                // example, the last entry is dated five days before the read.
                var files = new List<MyFile>()
                {
                    new MyFile() { FileID = new Guid("14244230-35d8-4e71-9a6b-23a232d53f1e"), FileName = "TaylorMade R11s Driver Invoice", InvoiceNo = "10001", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("3a2be475-ade8-4385-9871-ff4d3f83bcc7"), FileName = "TaylorMade R7 Driver Invoice", InvoiceNo = "10002", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("0eee8d41-70c2-4ea7-8c01-de7cc4195c4d"), FileName = "Scotty Putter Invoice", InvoiceNo = "10003", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("52c9d225-27e4-4496-a861-8760ba52d802"), FileName = "Kayak Invoice", InvoiceNo = "10004", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("6a3cd92d-8e5c-4fd7-aa24-f0ed0db8fda8"), FileName = "Lifejacket Invoice", InvoiceNo = "10005", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("58cbce60-c5d0-4980-a805-2f9b28b367d6"), FileName = "Swimming Suit Invoice", InvoiceNo = "10006", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("b64f4934-affd-4f8a-8f2a-a45fb4065997"), FileName = "Soccer Ball Invoice", InvoiceNo = "10007", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("51684050-2b0b-487f-a3c2-44ab1518488c"), FileName = "Soccer shoes Invoice", InvoiceNo = "10008", AddDate = DateTime.Now },
                    new MyFile() { FileID = new Guid("743cacc8-ded8-460a-bd09-58eeaddd5669"), FileName = "Prince Tennis Racquet Invoice", InvoiceNo = "10009", AddDate = DateTime.Now.AddDays(-1) },
                    new MyFile() { FileID = new Guid("1b55a4d2-4892-45b9-bf9b-b6337668c082"), FileName = "Wilson Tennis Racquet Invoice", InvoiceNo = "10010", AddDate = DateTime.Now.AddDays(-1) },
                    new MyFile() { FileID = new Guid("33450a29-e3bb-496e-a37d-dac8fb43a4b8"), FileName = "Dunlop Tennis Balls Invoice", InvoiceNo = "10011", AddDate = DateTime.Now.AddDays(-2) },
                    new MyFile() { FileID = new Guid("711f5bdc-85b0-4f0c-8f67-887ab1c41ac8"), FileName = "Head Tennis Apparel Invoice", InvoiceNo = "10012", AddDate = DateTime.Now.AddDays(-3) },
                    new MyFile() { FileID = new Guid("b7fac9d3-325f-46b7-ac27-4400316bf509"), FileName = "Baseball cap Invoice", InvoiceNo = "10013", AddDate = DateTime.Now.AddDays(-4) },
                    new MyFile() { FileID = new Guid("073ffacd-d8b8-48e1-8698-a85c427d4078"), FileName = "Baseball Bat Invoice", InvoiceNo = "10014", AddDate = DateTime.Now.AddDays(-5) },
                };

                // AsQueryable wraps the list so that queries applied by callers, such as the
                // controller's Where filter, run in memory against these entries.
                return files.AsQueryable();

            }
        }
    }
}
