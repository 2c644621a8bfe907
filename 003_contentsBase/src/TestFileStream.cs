/*
 * Opens one fixed .HSM match file when an instance is constructed. The path is the current
 * directory plus a backslash-separated path under Assets/Resources/MatchLocal. It logs the file
 * length and stream positions, then starts reading the file into a buffer. It reads the first four
 * bytes as a big-endian integer, seeks to that offset, reads into the buffer again and logs its
 * first ten bytes.
 */
using System.IO;
using System.Text;
using UnityEngine;
using utilCommon;

public class TestFileStream
{
    public TestFileStream()
    {
        FileOpen();
    }

    private void FileOpen()
    {
        string sPath = Directory.GetCurrentDirectory();

        sPath += "\\Assets\\Resources\\MatchLocal\\LOCAL_BROADCAST_20130304_1140.HSM";

        appLog.Log(sPath);

        FileStream fileStream = new FileStream(sPath, FileMode.Open, FileAccess.ReadWrite);
        StreamReader reader = new StreamReader(fileStream, Encoding.Default);

        appLog.Log(fileStream.Length);
        appLog.Log("position : " + fileStream.Position);

        byte[] byteString = new byte[fileStream.Length];

        appLog.Log(byteString);

        var iReadSize = byteString.Length;

        appLog.Log(fileStream.Position);
        fileStream.BeginRead(byteString, 0, byteString.Length, null, null);

        int iResult = ByteToInt(byteString, 0);

        appLog.Log(iResult);
        appLog.Log(fileStream.Position);

        fileStream.Position = iResult;

        appLog.Log(fileStream.Position);

        fileStream.Read(byteString, iResult, 10);

        iResult = ByteToInt(byteString, 0);

        appLog.Log(iResult);


        for (int i = 0; i < 10; i++)
        {
            appLog.Log(string.Format("{0} : {1}", i, byteString[i]));
        }
    }

    /// <summary>
    /// Combines four bytes, most significant first, from data[idx] to data[idx + 3]. For example,
    /// 00 00 01 02 gives 258. The array needs at least idx + 4 bytes.
    /// </summary>
    public int ByteToInt(byte[] data, int idx)
    {
        return (data[idx] & 0xff) << 24 |
               (data[++idx] & 0xff) << 16 |
               (data[++idx] & 0xff) << 8 |
               ((data[++idx] & 0xff));
    }
}
