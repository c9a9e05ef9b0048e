namespace IxteTro
{
    // The RD calculator (CalcRelaskop's readings, Calc and Result); only its name (TableForms.AtDistanceRD1000) tells it from CalcRDForm, so only the title differs.
    public class CalcRD1000Form : CalcRelaskop
    {
        public CalcRD1000Form() { Text = "Calc RD1000"; }
    }
}
