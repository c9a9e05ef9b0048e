/*
 * Carries one record of thirty-three string columns plus an integer Id, with no methods or checks
 * of its own.
 */
namespace Db_Oh8
{
    public class TTable
    {
        public int Id { get; set; }

        /// <summary>
        /// None of these properties has an initializer, so every column of a new instance starts as
        /// null until it is assigned.
        /// </summary>
        public string Species { get; set; }
        public string SortGrade { get; set; }
        /// <summary>
        /// Price, Cost, Age and Weight are strings here, not numbers, so any arithmetic on them
        /// needs parsing by the caller, and a null or non-numeric value is kept exactly as given.
        /// </summary>
        public string Price { get; set; }
        public string Cost { get; set; }
        public string Age { get; set; }
        public string Aspect { get; set; }
        public string Component { get; set; }
        public string Cruise_System { get; set; }
        public string Crown_Position { get; set; }
        public string Damage { get; set; }
        public string Environment { get; set; }
        public string Harvest { get; set; }
        public string History_Planning { get; set; }
        public string Landform { get; set; }
        public string Non_Stock { get; set; }     
        public string Non_Timber { get; set; }
        public string Roads { get; set; }
        public string Seed_Zone { get; set; }
        public string Slash { get; set; }
        public string Soils { get; set; }
        public string Status { get; set; }
        public string Stream { get; set; }
        public string T5 { get; set; }
        public string Tax { get; set; }
        public string Treatment { get; set; }
        public string Tree_Source { get; set; }
        public string Vegetation { get; set; }
        public string Vigor { get; set; }
        public string Wood_Type { get; set; }
        public string Catagory { get; set; }
        public string Form { get; set; }
        public string Crown_Ratio { get; set; } 
        public string Weight { get; set; }
    }

}
