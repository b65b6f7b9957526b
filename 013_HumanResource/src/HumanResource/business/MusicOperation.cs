/*
 * Keeps a music file path and an alarm-changed flag in the text file MusicPath.text, which is
 * resolved against the process's current directory. The first line of the file holds the path and
 * the second holds "1" or "0". Every write first deletes and recreates the file through
 * CheckFilePath and CreateFile, which leave the new writer in the shared static myStreamWriter.
 * For that reason SetAlterTime reads the path before the delete and writes it back ahead of the
 * flag. For example, SetMusicPath("a.wav") followed by SetAlterTime(true) leaves "a.wav", a
 * newline, then "1".
 */
using System;
using System.IO;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;

namespace humanresource.business
{
    public class MusicOperation
    {
        /// <summary>
        /// A relative name, so the file is placed in whatever the working directory is when a
        /// method runs.
        /// </summary>
        static string FileName = "MusicPath.text";
        /// <summary>
        /// CreateFile assigns this writer and the Set methods then write through it.
        /// </summary>
        static StreamWriter myStreamWriter = null;

        public MusicOperation()
        {
        }

        /// <summary>
        /// 检查文件的存在性
        /// </summary>
        /// <param name="filepath">文件存放目录</param>
        /// <param name="isSet">是否进行设置音乐文件的相关判断</param>
        /// <returns>True or False</returns>
        static private bool CheckFilePath(string filepath, bool isSet)
        {
            bool isOk = false;

            try
            {
                // When isSet is true, an existing file is deleted and false is returned, so
                // callers recreate it whether or not it existed. If the delete throws, isOk keeps
                // the true from Exists.
                isOk = File.Exists(filepath);
                if (isOk == true && isSet == true)
                {
                    File.Delete(filepath);
                    isOk = false;
                }
            }
            catch (Exception ex)
            {
                string errMes = ex.Message;
            }

            return isOk;
        }

        /// <summary>
        /// 在system目录下建立一个文件
        /// </summary>
        /// <returns>True or False</returns>
        static private bool CreateFile()
        {
            bool isOk = false;

            try
            {
                // File.CreateText overwrites any existing file and leaves the writer open for the
                // caller.
                myStreamWriter = File.CreateText(FileName);
                isOk = true;
            }
            catch (Exception ex)
            {
                string errMes = ex.Message;
            }

            return isOk;
        }

        /// <summary>
        /// 获取当前考勤机的音乐文件的路径函数
        /// </summary>
        /// <returns>CheckIn.Music.Path</returns>
        static public string GetMusicPath()
        {
            string musicPath = string.Empty;

            try
            {
                if (CheckFilePath(FileName, false) == true)
                {
                    StreamReader myStreamReader = File.OpenText(FileName);
                    // Only the first line is read. A missing file yields string.Empty, while an
                    // empty file yields null from ReadLine.
                    musicPath = myStreamReader.ReadLine();
                    myStreamReader.Close();
                }
            }
            catch (Exception ex)
            {
                string errMes = ex.Message;
            }

            return musicPath;
        }

        /// <summary>
        /// 设置当前考勤机的音乐文件的路径函数
        /// </summary>
        /// <param name="filepath">设置的文件的路径</param>
        /// <returns>True or False</returns>
        static public bool SetMusicPath(string filepath)
        {
            try
            {
                // Passing true deletes the current file, which also discards any flag line that
                // SetAlterTime wrote.
                if (CheckFilePath(FileName, true) == false)
                {
                    if (CreateFile() == false)
                    {
                        return false;
                    }
                }

                StringBuilder dataSetting = new StringBuilder();
                dataSetting.Append(filepath);

                // The path is written with no trailing newline, so afterwards the file has one
                // line and GetAlterTime returns false.
                myStreamWriter.Write(Convert.ToString(dataSetting));
                myStreamWriter.Flush();
            }
            catch (Exception ex)
            {
                string errMes = ex.Message;
            }

            return true;
        }

        /// <summary>
        /// 获取是否修改过闹铃的标志
        /// </summary>
        /// <returns>True or False</returns>
        static public bool GetAlterTime()
        {
            if (CheckFilePath(FileName, false) == true)
            {
                StreamReader myStreamReader = File.OpenText(FileName);
                string str1 = myStreamReader.ReadLine();
                string isAlter = myStreamReader.ReadLine();
                if (isAlter == null || isAlter.Length == 0)
                {
                    return false;
                }
                // Only "1" gives true. A non-numeric line makes int.Parse throw to the caller,
                // because no try surrounds it.
                int flag = int.Parse(isAlter);
                myStreamReader.Close();
                if (flag == 1)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置是否修改过应用系统闹铃时间的标志
        /// </summary>
        /// <param name="isalter">闹铃设置标志位</param>
        /// <returns>True or False</returns>
        static public bool SetAlterTime(bool isalter)
        {
            try
            {
                // This read must happen before CheckFilePath deletes the file, or the first line
                // could not be restored.
                string musicPath = GetMusicPath();
                if (CheckFilePath(FileName, true) == false)
                {
                    if (CreateFile() == false)
                    {
                        return false;
                    }
                    myStreamWriter.Write(musicPath);
                }

                StringBuilder dataSetting = new StringBuilder();

                if (isalter == true)
                {
                    // The newline puts the flag on the second line, where GetAlterTime looks for
                    // it.
                    dataSetting.Append(Environment.NewLine + "1");
                }
                else
                {
                    dataSetting.Append(Environment.NewLine + "0");
                }

                myStreamWriter.Write(Convert.ToString(dataSetting));
                myStreamWriter.Flush();

            }
            catch (Exception ex)
            {
                string errMes = ex.Message;
                return false;
            }
            finally
            {
                // The writer is closed on both success and failure, so CreateFile has to run again
                // before the next write.
                if (myStreamWriter != null)
                {
                    myStreamWriter.Close();
                }
            }

            return true;
        }
    }
}
