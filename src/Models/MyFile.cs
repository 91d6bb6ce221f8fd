/*
 * Holds one file entry: its Guid key, name, invoice number and date added.
 */
using System;
using System.Web;

namespace TelerikMvcDemo.Models
{
    public class MyFile
    {
        public Guid FileID { get; set; }
        public string FileName { get; set; }
        public string InvoiceNo { get; set; }   
        public DateTime AddDate { get; set; }
    }
}
