/*
 * Converts enums to and from other forms: class names for shadowed objects, display labels for
 * Domination, and IdName pairs for TreeInputStartColumn.
 */
using System;
using System.Linq;

namespace Common
{
    public static class EnumExtensions
    {
        /// <summary>
        /// ASubO, BarkFactor and FormFactor get a Rules prefix on their own name, so FormFactor
        /// gives "RulesFormFactor". Unlisted members get a Classes prefix.
        /// </summary>
        public static string ToClassname(this ShadowedObject obj)
        {
            switch (obj)
            {
                case ShadowedObject.ASubO:
                case ShadowedObject.BarkFactor:
                case ShadowedObject.FormFactor:
                    return $"Rules{obj.ToString()}";
                case ShadowedObject.CoreCost:
                    return $"ClassesCost";
                case ShadowedObject.BdFtRule:
                    return $"RulesBoardFoot";
                case ShadowedObject.CuFtRule:
                    return $"RulesCubicFoot";
                case ShadowedObject.DomPriority:
                    return $"RulesPrioritySelector";
                case ShadowedObject.Yield:
                    return $"RulesNormality";
                default:
                    return $"Classes{obj.ToString()}";
            }
        }

        /// <summary>
        /// A call written as d.ToString() binds to the enum's own parameterless ToString, not to
        /// this extension. This one runs only when called as EnumExtensions.ToString(d), and it
        /// returns null for members other than the four listed.
        /// </summary>
        public static string ToString(this Domination me)
        {
            switch (me)
            {
                case Domination.Tpa:
                    return "Trees / Acre";
                case Domination.Bapa:
                    return "Basal Area / Acre";
                case Domination.BdFtPa:
                    return "Net BdFt / Acre";
                case Domination.CuFtPa:
                    return "Net CuFt / Acre";

                default:
                    return null;
            }
        }

        public static IdName ToIdn(this TreeInputStartColumn me)
        {
            return new IdName((int)me, me.ToString());
        }

        /// <summary>
        /// Reverses ToIdn by casting Id. The cast does not check that the value names a defined
        /// member, and a null IdName lands in the catch and comes out as this generic Exception.
        /// </summary>
        public static TreeInputStartColumn ToTreeInputStartColumn(this IdName me)
        {
            try
            {
                return (TreeInputStartColumn)me.Id;
            }
            catch (Exception)
            {
                throw new Exception("Invalid attempt to convert from enum to TreeInputStartColumn");
            }
        }
    }
}
