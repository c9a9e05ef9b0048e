namespace Common {
   /// <summary>
   /// General id record; Number is nullable, so no pairing must be allowed for.
   /// </summary>
   public class IdLink {
      /// <summary>
      /// Usually the PrimaryKey id
      /// </summary>
      public int Id { get; set; }
      public string Name { get; set; }
      /// <summary>
      /// Generally the id from a logical or other paired table
      /// 
      /// </summary>
      public int? Number { get; set; }
      /// <summary>
      /// This can be used to define anything... (e.g. the id of a stand (or parent row, or similar)
      /// </summary>
      public int Parent { get; set; }
   }
}
