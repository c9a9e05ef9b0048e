/*
 * Pairs an integer id with an object of any type T, held in Obj.
 */
namespace Common {

   public class IdObject<T> {
      public IdObject() {
      }

      public IdObject(int _id, T obj) {
         Id = _id;
         Obj = obj;
      }
      
      public int Id { get; set; }
      public T Obj { get; set; }

   }


}
