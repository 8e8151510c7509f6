using InTheHand.Net.Sockets;
using InTheHand.Windows.Forms;
using System.IO.Compression;
using System.Media;
using System.Windows.Forms;

using log4net;
using log4net.Config;

using static System.Net.Mime.MediaTypeNames;
using System.Windows.Forms.DataVisualization.Charting;
using DalleNo.Properties;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.NetworkInformation;



namespace DalleNo
{
    public partial class Main_Form : Form
    {
        private static readonly int[] EepromParameterIndexes =
        {
            4, 5, 6, 7, 8, 9,
            12, 13, 14, 15, 16, 17, 18, 19,
            20, 21, 22, 23, 24, 25, 26, 27, 28, 29,
            30, 31, 32, 33, 34, 36, 42, 43, 46, 47
        };

    }
}
