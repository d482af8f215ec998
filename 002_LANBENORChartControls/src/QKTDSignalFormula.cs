/*
 * Holds no state or behaviour; its only member is a parameterless constructor.
 */
using System.Windows;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class QKTDSignalFormula
    {
        public QKTDSignalFormula()
        {

        }
    }
}
