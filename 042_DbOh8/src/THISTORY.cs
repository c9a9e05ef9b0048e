/*
 * Row of PRIVIRA_Client.THISTORies recording one activity for the Township, Range, Section, Tract
 * and Type it names. It holds a code, an optional date and acres, a cost per unit with its Units
 * text, Plant_Trees and Remove_Trees floats, a Harvest figure and Notes.
 */
namespace Db_Oh8
{
    using System;
    
    public class THISTORY
    {
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public string Activity_Code { get; set; }
        public Nullable<System.DateTime> Activity_Date { get; set; }
        public Nullable<float> Acres { get; set; }
        public Nullable<float> Cost_Per_Unit { get; set; }
        public string Units { get; set; }
        public Nullable<float> Plant_Trees { get; set; }
        public Nullable<float> Remove_Trees { get; set; }
        public Nullable<float> Harvest { get; set; }
        public string Notes { get; set; }
        public int Id { get; set; }
    }
}
