namespace IxteTro
{
    // CalcRelaskop was made from this form (its Load handler CalcRDForm_Load, its title "Calc RD"), so it keeps the same readings, Calc and Result.
    public class CalcRDForm : CalcRelaskop
    {
    }
}
