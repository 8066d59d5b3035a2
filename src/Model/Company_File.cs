/*
 * Links a company to the file name of its commercial record.
 */
namespace Dorvivo.Model
{
    public class Company_File
    {
        public int id { get; set; }
        public string CommercialRecord { get; set; }
        public int CompanyID { get; set; }
    }
}
