/*
 * Describes a column by field name, caption and visibility, with an optional default value and
 * optional drag-down and required flags. The three-argument constructor sets only the field name,
 * caption and visibility.
 */
namespace Common {
   public class UserColumnSpecs {

      public string Fieldname { get; set; }
      public bool? Visible { get; set; }
      public string DefaultValue { get; set; }
      public bool? DragDown { get; set; }

      public string Caption { get; set; }
      public bool? Required { get; set; }
      public UserColumnSpecs(string f, string c, bool v) {
         Fieldname = f;
         Caption = c;
         Visible = v;
      }
      public UserColumnSpecs() { }
   }
}
