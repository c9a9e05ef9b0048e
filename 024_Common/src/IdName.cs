/*
 * Pairs an integer id with a name; the parameterless constructor leaves Name null.
 */
namespace Common {
   public class IdName {
      public IdName() {
      }

      public IdName(int _id, string _name) {
         Id = _id;
         Name = _name;
      }

      public int Id { get; set; }
      public string Name { get; set; }
      
   }
}
