/*
 * Entity for one Veriler row: an int key ID, string columns throughout, and a nullable CreateDate.
 */
namespace test.Database
{
    using System;

    public class Veriler
    {
        public int ID { get; set; }
        public string AdSoyad { get; set; }
        /// <summary>
        /// Kept as text; Default1 compares it for exact equality with the typed value.
        /// </summary>
        public string TcKimlikNo { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Default1 masks values longer than 9 characters before display.
        /// </summary>
        public string Telefon { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string Mahalle { get; set; }
        public string Cadde { get; set; }
        public string Bina { get; set; }
        public string Daire { get; set; }
        public string Sirket { get; set; }
        public string Hisse { get; set; }
        public string Gsm { get; set; }
        public string Adres { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string Adres2 { get; set; }
        public string Aciklama { get; set; }

    }
}
