/*
 * Pairs an integer id with an integer number, set directly or through the constructor.
 */
namespace Common {
   public class IdNumber {
      public IdNumber() {
      }

      public IdNumber(int _id, int _number) {
         Id = _id;
         Number = _number;
      }

      public int Id { get; set; }
      public int Number { get; set; }
      
   }
}
