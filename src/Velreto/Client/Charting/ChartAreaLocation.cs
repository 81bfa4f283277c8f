/*
 * Pairs an x value with a chart area name, both held as strings and settable through the
 * constructor or the properties, with no checks on either value.
 */
namespace Velreto.Client.Charting {
    public class ChartAreaLocation {

        private string _xValue;
        private string _chartArea;

        public string xValue {
            get { return _xValue;}
            set {
                _xValue = value;
            }
        }

        public string ChartArea {
            get { return _chartArea; }
            set {
                _chartArea = value;
            }
        }
        public ChartAreaLocation( string xValue , string chartArea ) {
            _xValue = xValue;
            _chartArea = chartArea;
        }
    }
}
