/*
 * Xunit tests fix the behaviour of the helpers: the CRC-16 of a known input, fixed-width
 * upper-case hex, Init resetting the record types, and both label languages filling every
 * StringDis field. Several tests use reflection over public fields.
 */
using System.Linq;
using System.Text;
using PELVORIA;
using Xunit;

public class BluetoothCommandTests
{
    [Fact]
    public void Crc16OfCheckStringIsStandardValue()
    {
        byte[] data = Encoding.ASCII.GetBytes("123456789");
        // 0x31C3 is the CRC-16/XMODEM check value for these nine digits, so this one assertion
        // fixes both the polynomial and the initial value.
        Assert.Equal(0x31C3, new CRC().calc_crc16(data, 0, data.Length));
    }

    [Fact]
    public void HexTextIsUpperCaseAndZeroPadded()
    {
        var crc = new CRC();
        Assert.Equal("0A", crc.ByteToString(0x0A));
        // The width follows the type: four digits for a ushort and eight for a uint, so 0x1A
        // becomes 001A.
        Assert.Equal("001A", crc.ushortToString(0x1A));
        Assert.Equal("00012345", crc.Uint32ToString(0x12345));
    }

    [Theory]
    [InlineData(0x0F, "0F")]
    [InlineData(0x10, "10")]
    public void ByteToStringPadsOnlyBelow0x10(byte value, string text)
    {
        // 0x0F is the largest byte that needs a leading zero, and 0x10 is the smallest that does
        // not.
        Assert.Equal(text, new CRC().ByteToString(value));
    }

    [Fact]
    public void HistoryRecordInitClearsAWeekOfHalfHourSlots()
    {
        var history = new HistoryRecord();
        history.Init();
        Assert.Equal(7, history.RecDetail.Length);
        // Array equality is checked element by element, so each of the seven days must hold
        // exactly 48 zero slots.
        Assert.All(history.RecDetail, day => Assert.Equal(new ushort[48], day.Value));
        Assert.All(history.RecSetting, day => Assert.False(day.IsValidRecord));
    }

    [Fact]
    public void RecordSettingInitClearsEveryField()
    {
        var setting = new RecordSetting { disc = "d", IsValidRecord = true, BlockNumber = 1, Year = 2024, Month = 5,
            DayOfMonth = 6, Hour = 7, Minute = 8, Second = 9, DaysOfWeek = 3, Steps = 1234 };
        setting.Init();
        var cleared = new RecordSetting();
        // Each public field is compared with a freshly constructed instance, so any field that
        // Init leaves set makes this test fail.
        Assert.All(typeof(RecordSetting).GetFields(), f => Assert.Equal(f.GetValue(cleared), f.GetValue(setting)));
    }

    [Fact]
    public void RecordDetailInitLeavesEarlierArrayAlone()
    {
        var detail = new RecordDetail { Year = 2024, Month = 5, Day = 6 };
        detail.Init();
        ushort[] earlier = detail.Value;
        earlier[3] = 500;
        detail.Init();
        // The earlier array still holds 500, so Init must assign a new array rather than clear the
        // old one in place.
        Assert.Equal(500, earlier[3]);
        Assert.Equal(new ushort[48], detail.Value);
        Assert.Equal(0, detail.Year + detail.Month + detail.Day);
    }

    [Fact]
    public void SwitchingLanguageOverwritesAllLabels()
    {
        var labels = new StringDis();
        var fields = typeof(StringDis).GetFields();
        string[] Read() => fields.Select(f => (string)f.GetValue(labels)).ToArray();
        labels.SetEnglish();
        var english = Read();
        labels.SetChinese();
        var chinese = Read();
        Assert.Equal(18, fields.Length);
        Assert.All(english.Zip(chinese, (e, c) => (e, c)), pair =>
        {
            Assert.NotEqual("", pair.e);
            Assert.NotEqual("", pair.c);
            // Fields are paired in reflection order, and each label must be non-empty and differ
            // between the two languages.
            Assert.NotEqual(pair.e, pair.c);
        });
        labels.SetEnglish();
        Assert.Equal(english, Read());
    }
}
