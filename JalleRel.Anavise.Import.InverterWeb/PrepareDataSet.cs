/*
 * Builds a data set for an inverter import that holds one channel group named "Wechselrichter".
 * The constructor chains through one main constructor, creates the channels with scales picked by
 * inverter type, fills the event pools of both error channels with names for code ranges, and then
 * appends every channel to the group in a fixed order. The channels stay reachable through the
 * public fields, and the finished set through GetDataSet.
 */
using System.Collections.Generic;
using System.Globalization;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import.InverterTools;

namespace JalleRel.Anavise.Import.InverterWeb
{
    public class PrepareDataSet
    {
        /// <summary>
        /// Created once in the main constructor. GetDataSet returns this same instance on every
        /// call.
        /// </summary>
        private DataSet _dataSet;


        #region "Kanalvariablen"
        public ChannelGroup ChannelGroup;
        /// <summary>
        /// The constructor sizes these arrays. The DC arrays always hold three entries, and the AC
        /// arrays hold one entry for SolarStar and three for every other type.
        /// </summary>
        public AnalogChannel[] ChannelDcU;
        public AnalogChannel[] ChannelDcI;
        public AnalogChannel[] ChannelAcU;
        public AnalogChannel[] ChannelAcP;
        public AnalogChannel ChannelAcF;
        public AnalogChannel ChannelTotalE;
        public AnalogChannel ChannelAcPSum;
        public AnalogChannel ChannelT;
        public AnalogChannel[] ChannelAIn;
        public ProcessEventChannel ChannelErr;
        public ProcessEventChannel ChannelEnsErr;
        #endregion

        /// <summary>
        /// Uses InverterType.SolarMax and a built-in lookup table for the temperature channel. The
        /// table is the same eleven-entry list as in the type-only constructor, with first values
        /// rising from 2048 to 61056 while second values fall from 150 to -30.
        /// </summary>
        public PrepareDataSet(string name) :
            this(name, new List<AnalogChannelScaleModeLookupTable.LookupTableEntry>()
            {
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(2048, 150),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(2496, 140),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(3712, 120),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(5760, 100),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(9216, 80),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(14912, 60),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(23872, 40),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(35968, 20),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(48640, 0),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(58112, -20),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(61056, -30)
            }, InverterType.SolarMax)
        { }

        /// <summary>
        /// Differs from the name-only constructor only in taking the inverter type. It passes the
        /// same default temperature table.
        /// </summary>
        public PrepareDataSet(string name, InverterType type) :
            this(name, new List<AnalogChannelScaleModeLookupTable.LookupTableEntry>()
            {
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(2048, 150),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(2496, 140),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(3712, 120),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(5760, 100),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(9216, 80),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(14912, 60),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(23872, 40),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(35968, 20),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(48640, 0),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(58112, -20),
                new AnalogChannelScaleModeLookupTable.LookupTableEntry(61056, -30)
            }, type)
        { }

        /// <summary>
        /// lookUpTableTemp is used only for the lookup scale mode of ChannelT. type decides the AC
        /// array sizes, the channel names and the scale ranges.
        /// </summary>
        public PrepareDataSet(string name, List<AnalogChannelScaleModeLookupTable.LookupTableEntry> lookUpTableTemp, InverterType type)
        {
            _dataSet = new DataSet(name);


            #region "Kanalgruppen erstellen"
            ChannelGroup = new ChannelGroup("Wechselrichter");
            #endregion

            #region "Kanäle erstellen"

            #region "Variablendimensionierung"
            ChannelDcU = new AnalogChannel[3];
            ChannelDcI = new AnalogChannel[3];
            if (type == InverterType.SolarStar)
            {
                ChannelAcU = new AnalogChannel[1];
                ChannelAcP = new AnalogChannel[1];
            }
            else
            {
                ChannelAcU = new AnalogChannel[3];
                ChannelAcP = new AnalogChannel[3];
            }
            ChannelAcF = null;
            ChannelTotalE = null;
            ChannelAcPSum = null;
            ChannelT = null;

            ChannelAIn = new AnalogChannel[4];

            ChannelErr = null;
            ChannelEnsErr = null;
            #endregion

            #region "Kanäle der gesamten Anlage"

            // The group is added to the data set while it is still empty. Its channels are
            // appended at the end of this constructor.
            _dataSet.ChannelGroups.Add(ChannelGroup);
            
            for (int i = 0; i < ChannelDcU.Length; i++)
            {
                
                ChannelDcU[i] = new AnalogChannel(string.Format(CultureInfo.InvariantCulture, "DC {0} Spannung", (i + 1)), "V");
                // Stays null for any type that is not listed below, so such a channel gets no
                // explicit scale. The 600 and 1100 types get a range of 0 to 15 A, and SolarMax
                // and SolarStar get 0 to 10 A.
                Scale dcIScale = null;
                switch (type)
                {
                    case InverterType.SolarMax600:
                    case InverterType.SolarMax1100: dcIScale = new Scale(0, 15, 2, 0.5); break;
                    case InverterType.SolarMax:
                    case InverterType.SolarStar: dcIScale = new Scale(0, 10, 2, 0.5); break;
                }

                ChannelDcI[i] = new AnalogChannel(string.Format(CultureInfo.InvariantCulture, "DC {0} Strom", (i + 1)),
                    "A",
                    new AnalogChannelScaleModeLinear(0.001, 0), 
                    dcIScale);

                // SolarStar has AC arrays of length 1, so only i == 0 may be written. Without this
                // check, i == 1 would throw an index-out-of-range exception.
                if (type != InverterType.SolarStar || i == 0)
                {
                    // For SolarStar the format string has no placeholder, so the argument (i + 1)
                    // is ignored.
                    ChannelAcU[i] = new AnalogChannel(
                    string.Format(CultureInfo.InvariantCulture, type != InverterType.SolarStar ? "AC Phase L{0} Spannung" : "AC Spannung", (i + 1)),
                    "V", new Scale(180, 280, 20, 5));

                    // The upper bound of the power scale grows with the type: 4000 W for
                    // SolarStar, 6000 W for SolarMax, and 10000 W for SolarMax600. SolarMax1100
                    // and any other type get 12000 W.
                    Scale acPScale = null;
                    switch (type)
                    {
                        case InverterType.SolarStar: acPScale = new Scale(0, 4000, 500, 50); break;
                        case InverterType.SolarMax: acPScale = new Scale(0, 6000, 500, 50); break;
                        case InverterType.SolarMax600: acPScale = new Scale(0, 10000, 500, 50); break;
                        case InverterType.SolarMax1100: acPScale = new Scale(0, 12000, 500, 50); break;
                        default: acPScale = new Scale(0, 12000, 500, 50); break;
                    }

                    ChannelAcP[i] = new AnalogChannel(
                        string.Format(CultureInfo.InvariantCulture, type != InverterType.SolarStar ? "AC Phase L{0} Leistung" : "AC Leistung", (i + 1)),
                        "W", acPScale);
                }
                
            }
            
            ChannelAcF = new AnalogChannel("AC Frequenz", "Hz", new Scale(45, 55, 1, 0.5));
            ChannelTotalE = new AnalogChannel("Gesamtenergie", "kWh");
            // Uses the same per-type ranges as the per-phase power scale, so the total power
            // channel shares the upper bound of a single phase.
            Scale acPSumScale = null;
            switch (type)
            {
                case InverterType.SolarStar: acPSumScale = new Scale(0, 4000, 500, 50); break;
                case InverterType.SolarMax: acPSumScale = new Scale(0, 6000, 500, 50); break;
                case InverterType.SolarMax600: acPSumScale = new Scale(0, 10000, 500, 50); break;
                case InverterType.SolarMax1100: acPSumScale = new Scale(0, 12000, 500, 50); break;
                default: acPSumScale = new Scale(0, 12000, 500, 50); break;
            }
            ChannelAcPSum = new AnalogChannel("AC Gesamtleistung", "W", acPSumScale);
            // Converts raw values through the table passed to the main constructor. Display is
            // limited to -40 to 120 °C.
            ChannelT = new AnalogChannel("Max.-Temperatur", "°C", new AnalogChannelScaleModeLookupTable(lookUpTableTemp), new Scale(-40, 120, 20, 5));
            for (int i = 0; i < ChannelAIn.Length; i++)
            {
                // The factor 10.0 / 1023 is about 0.00978, so 1023 times the factor is exactly 10.
                // That matches the top of the 0 to 10 V scale.
                ChannelAIn[i] = new AnalogChannel(string.Format(CultureInfo.InvariantCulture, "Analog-Eingang {0}", (i + 1)),
                    "V", AnalogChannelScaleMode.CreateLinearMode(10.0 / 1023, 0), new Scale(0, 10, 1, 0.1));
            }
            ChannelErr = new ProcessEventChannel("Störungscode");
            ChannelEnsErr = new ProcessEventChannel("Störungscode ENS");
            #endregion

            #region " Störungscodes "
            // Each event is added to both channels with the same code and name, so the two pools
            // stay parallel. Codes are added in ascending order (100–299, 300–399, 400–499,
            // 600–699, 800–999), and codes 500–599 and 700–799 get no event.
            for (int i = 100; i <= 299; i++)
            {
                ChannelErr.EventPool.Add(new ProcessEvent(i, "Störung: Netzstörungen"));
                ChannelEnsErr.EventPool.Add(new ProcessEvent(i, "Störung: Netzstörungen"));
            }
            for (int i = 300; i <= 399; i++)
            {
                ChannelErr.EventPool.Add(new ProcessEvent(i, "Störung: Fehlerstrom"));
                ChannelEnsErr.EventPool.Add(new ProcessEvent(i, "Störung: Fehlerstrom"));
            }
            for (int i = 400; i <= 499; i++)
            {
                ChannelErr.EventPool.Add(new ProcessEvent(i, "Störung: Isolationsfehler"));
                ChannelEnsErr.EventPool.Add(new ProcessEvent(i, "Störung: Isolationsfehler"));
            }
            for (int i = 600; i <= 699; i++)
            {
                ChannelErr.EventPool.Add(new ProcessEvent(i, "Störung: Übertemperatur"));
                ChannelEnsErr.EventPool.Add(new ProcessEvent(i, "Störung: Übertemperatur"));
            }
            for (int i = 800; i <= 999; i++)
            {
                ChannelErr.EventPool.Add(new ProcessEvent(i, "Störung: Systemstörung"));
                ChannelEnsErr.EventPool.Add(new ProcessEvent(i, "Störung: Systemstörung"));
            }
            // Sonderherausnahmen //
            ChannelErr.EventPool[106].Name = "Störung: N-Leiter";
            // These renames index the pools filled above, so they must run after the fill loops.
            // Each rename is applied to both channels to keep the two pools alike.
            ChannelEnsErr.EventPool[106].Name = "Störung: N-Leiter";
            for (int i = 150; i <= 164; i++)
            {
                // The pool starts with code 100, so i - 100 turns a code into its position. For
                // example, code 150 is at position 50, and codes 150–164 map to positions 50–64.
                ChannelErr.EventPool[i - 100].Name = "Störung: Netzspannung";
                ChannelEnsErr.EventPool[i - 100].Name = "Störung: Netzspannung";
            }
            for (int i = 165; i <= 178; i++)
            {
                ChannelErr.EventPool[i - 100].Name = "Störung: Netzfrequenz";
                ChannelEnsErr.EventPool[i - 100].Name = "Störung: Netzfrequenz";
            }
            // Codes 251–278 and 279–292 both lie inside the 100–299 block. They map to positions
            // 151–178 and 179–192, so they overwrite names set by the first fill loop.
            for (int i = 251; i <= 278; i++)
            {
                ChannelErr.EventPool[i - 100].Name = "Störung: Netzspannung";
                ChannelEnsErr.EventPool[i - 100].Name = "Störung: Netzspannung";
            }
            for (int i = 279; i <= 292; i++)
            {
                ChannelErr.EventPool[i - 100].Name = "Störung: Phasenfehler";
                ChannelEnsErr.EventPool[i - 100].Name = "Störung: Phasenfehler";
            }
            #endregion

            #region "Kanäle der Messwertgruppen anhängen"

            // Channels are appended in this order: total energy, total power, per-phase voltage
            // and power pairs, frequency, DC voltage and current pairs, temperature, the four
            // analog inputs, and the two error channels. The loops follow the array lengths, so
            // SolarStar adds a single AC pair.
            ChannelGroup.Channels.Add(ChannelTotalE);
            ChannelGroup.Channels.Add(ChannelAcPSum);
            for (int i = 0; i < ChannelAcU.Length; i++)
            {
                ChannelGroup.Channels.Add(ChannelAcU[i]);
                ChannelGroup.Channels.Add(ChannelAcP[i]);
            }
            ChannelGroup.Channels.Add(ChannelAcF);
            for (int i = 0; i < ChannelDcU.Length; i++)
            {
                ChannelGroup.Channels.Add(ChannelDcU[i]);
                ChannelGroup.Channels.Add(ChannelDcI[i]);
            }
            ChannelGroup.Channels.Add(ChannelT);
            for (int i = 0; i < ChannelAIn.Length; i++) ChannelGroup.Channels.Add(ChannelAIn[i]);
            ChannelGroup.Channels.Add(ChannelErr);
            ChannelGroup.Channels.Add(ChannelEnsErr);

            #endregion
            #endregion
        }

        /// <summary>
        /// Returns the set built in the constructor and does not build a new one.
        /// </summary>
        public DataSet GetDataSet()
        {
            return _dataSet;
        }
    }
}
