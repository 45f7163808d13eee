using System.Windows.Forms;

using OblaTo.PlayEditor.Football.Data;
using OblaTo.PlayEditor.Logic;


namespace OblaTo.PlayEditor.Football.Logic
{
    public class FootballFormation : PlayTemplate
    {
        public FootballFormation()
        {
        }
    }
}
