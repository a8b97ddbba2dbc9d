/*
 * Provides a CRC-16 checksum with fixed-width uppercase hex formatting, containers for seven
 * history records, and interface label text that can be switched between English and Chinese.
 * HistoryRecord holds seven RecordSetting and seven RecordDetail objects, and its array slots stay
 * null until Init fills them. RecordDetail.Value is allocated only by Init. StringDis labels stay
 * empty until SetEnglish or SetChinese is called.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace PELVORIA
{
    class CRC
    {
        /**計算CRC-16***/
        public ushort calc_crc16(byte[] data, int index, int length)
        {
            // The register starts at zero and is never inverted at the end, so the checksum of an
            // all-zero buffer is zero.
            ushort crc16 = 0;

            // Here length is an end index, not a count: bytes run from index up to, but not
            // including, length.
            for (int i = index; i < length; i++)
            {
                // Bits are taken most significant first. Each step shifts the register, folding in
                // 0x1021 if bit 15 was set, and then XORs 0x1021 again if the data bit is set. For
                // the single byte 0x01, the register stays 0 for seven bits and becomes 0x1021 on
                // the last bit.
                for (byte j = 0x80; j != 0; j >>= 1)
                {
                    if ((crc16 & 0x8000) != 0)
                    {
                        crc16 <<= 1;
                        crc16 ^= 0x1021;
                    }
                    else
                    {
                        crc16 <<= 1;
                    }
                    if ((data[i] & j) != 0)
                    {
                        crc16 ^= 0x1021;
                    }
                }
            }

            return crc16;
        }

        public string ByteToString(byte value)
        {
            // Pads to two digits, so 0x0A gives "0A" and 0xFF gives "FF".
            if (value > 0x0F)
                return value.ToString("X");
            else
                return "0" + value.ToString("X");
        }

        public string ushortToString(ushort value)
        {
            string strTemp;
            strTemp = value.ToString("X");
            // Left-pads with zeros to four digits, so 0x1A gives "001A". A ushort never needs more
            // than four digits.
            for (; strTemp.Length < 4; )
            {
                strTemp = "0" + strTemp;
            }
            return strTemp;
        }

        /// <summary>
        /// Same as ushortToString but padded to eight digits, so 0x1A gives "0000001A".
        /// </summary>
        public string Uint32ToString(uint value)
        {
            string strTemp;
            strTemp = value.ToString("X");
            for (; strTemp.Length < 8; )
            {
                strTemp = "0" + strTemp;
            }
            return strTemp;
        }

    }


    /// <summary>
    /// Describes one history slot: a validity flag, a block number, a date and time with weekday,
    /// and a step count.
    /// </summary>
    class RecordSetting
    {
        public string disc  = "";
        public bool IsValidRecord = false ;
        public ushort BlockNumber = 0;
        public ushort Year = 0;
        public byte Month = 0;
        public byte DayOfMonth = 0;
        public byte Hour = 0;
        public byte Minute = 0;
        public byte Second = 0;
        public byte DaysOfWeek = 0;
        public uint Steps = 0;                                         //行走步数

        /// <summary>
        /// Resets every field, including IsValidRecord, so a reused slot cannot keep stale data.
        /// </summary>
        public void Init()
        {
            disc  = "";
            BlockNumber = 0;
            Year = 0;
            Month = 0;
            DayOfMonth = 0;
            Hour = 0;
            Minute = 0;
            Second = 0;
            DaysOfWeek = 0;
            Steps = 0;
            IsValidRecord = false; 
        }
    }

    class RecordDetail
    {
        public ushort Year = 0;
        public byte Month = 0;
        public byte Day = 0;
        /// <summary>
        /// Stays null until Init runs.
        /// </summary>
        public ushort[] Value;

        /// <summary>
        /// Allocates a new 48-entry zeroed array on each call, replacing any earlier array.
        /// </summary>
        public void Init()
        {
            Year = 0;
            Month = 0;
            Day = 0;
            Value = new ushort[48];
            for (int i = 0; i < 48; i++)
            {
                Value[i] = 0;
            }
        }
    }


    class HistoryRecord
    {
        /// <summary>
        /// Both arrays have seven slots that stay null until Init.
        /// </summary>
        public RecordSetting[] RecSetting = new RecordSetting[7];
        public RecordDetail[] RecDetail = new RecordDetail[7];

        /// <summary>
        /// Each call builds new objects for all seven slots, so references held from an earlier
        /// call no longer point into this record.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < 7; i++)
            {
                RecDetail[i] = new RecordDetail();
                RecSetting[i] = new RecordSetting();
                RecSetting[i].Init();
                RecDetail[i].Init();
            }
        }
    }

    /// <summary>
    /// Holds interface label text. Each language method assigns all eighteen fields, so switching
    /// language replaces every label.
    /// </summary>
    class StringDis
    {
        public string ConnectCmd = "";
        public string DeviceConnected = "";
        public string DeviceDisconnect = "";
        public string DeviceSetting = "";
        public string ErrorInfo = "";
        public string NoConfigFile = "";
        public string NoDataRecord = "";
        public string NoUSBDevice = "";
        public string PortList = "";
        public string ReadDateTime = "";
        public string ReadDeviceSN = "";
        public string ReadHistoryDetail = "";
        public string ReadSFVersion = "";
        public string ReadSteps = "";
        public string RefreshPortList = "";
        public string SetDateTime = "";
        public string WriteDeviceSN = "";
        public string ReadBluetoothName = ""; 

        public void SetEnglish()
        {
            ConnectCmd = "Connect";
            DeviceConnected = "Device is Connected";
            DeviceDisconnect = "Device Disconnected";
            DeviceSetting = "Device Setting";
            ErrorInfo = "Error";
            NoConfigFile = "Can't Load Configuration File";
            NoDataRecord = "No Data Record";
            NoUSBDevice = "Can't Find Any USB Device";
            PortList = "PortList";
            ReadDateTime = "ReadDateTime";
            ReadDeviceSN = "Read Device SerialNumber";
            ReadHistoryDetail = "Read History Detail";
            ReadSFVersion = "Read Software Version";
            ReadSteps = "Read Steps";
            RefreshPortList = "Refresh";
            SetDateTime = "SetDateTime";
            WriteDeviceSN = "Write Device SerialNumber";
            ReadBluetoothName = "Read Bluetooth Name"; 
        }

        /// <summary>
        /// Assigns the same eighteen fields as SetEnglish, in a different order.
        /// </summary>
        public void SetChinese()
        {
            WriteDeviceSN = "写设备序列号";
            SetDateTime = "设置时间";
            RefreshPortList = "刷新列表";
            ReadSteps = "读步数";
            ReadSFVersion = "读软件版本";
            ReadHistoryDetail = "读详细数据";
            ReadDeviceSN = "读设备序列号";
            ReadDateTime = "读取时间";
            PortList = "端口列表";
            NoUSBDevice = "没有USB设备";
            NoDataRecord = "无数据记录";
            NoConfigFile = "找不到配置文件";
            ErrorInfo = "错误";
            DeviceSetting = "设备设置";
            DeviceDisconnect = "设备未连接";
            DeviceConnected = "设备已连接";
            ConnectCmd = "连接设备"; 
            ReadBluetoothName = "读蓝牙名字"; 
        }


    }

}
