/*
 * Runs the PELVORIA helpers once: a CRC-16 over a four-byte command printed as hex, the slot count
 * of the first day of a freshly initialised history, and three labels shown in English and then in
 * Chinese.
 */
using System;
using PELVORIA;

class Example
{
    static void Main()
    {
        var crc = new CRC();
        byte[] command = { 0xA5, 0x01, 0x00, 0x12 };
        ushort sum = crc.calc_crc16(command, 0, command.Length);
        string text = "";
        foreach (byte b in command)
            text += crc.ByteToString(b);
        // The same sum is shown twice: as four hex digits, and widened to eight digits.
        Console.WriteLine("Command " + text + " CRC " + crc.ushortToString(sum) + " (" + crc.Uint32ToString(sum) + ")");

        var history = new HistoryRecord();
        history.Init();
        Console.WriteLine("Day 1 has " + history.RecDetail[0].Value.Length + " half-hour slots");

        var labels = new StringDis();
        labels.SetEnglish();
        Console.WriteLine(labels.ConnectCmd + " / " + labels.ReadSteps + " / " + labels.ReadHistoryDetail);
        labels.SetChinese();
        Console.WriteLine(labels.ConnectCmd + " / " + labels.ReadSteps + " / " + labels.ReadHistoryDetail);
    }
}
