/*
 * Wraps UnityEngine.Debug so messages get a Time.time prefix and info logs can be switched off or
 * filtered by category. Enable and the category list are shared static state read only by the Log
 * overloads. Errors, warnings, line drawing and Break pass straight through regardless of them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MafiaDebug
{
    public static class Debug
    {

        #region 成员
        //日志
        private static List<string> logCategories = new List<string>();
        private static bool logEnable = true;

        #endregion
        public static void Enable(bool enable)
        {
            logEnable = enable;
        }
        public static void AddLogCategory(string catergory)
        {
            // Duplicates are skipped, so one RemoveAllLogCategory undoes any number of adds.
            if (!logCategories.Contains(catergory))
            {
                logCategories.Add(catergory);
            }

        }
        public static void RemoveAllLogCategory()
        {
            logCategories.Clear();
        }

        #region 日志
        static bool CheckCategory(string catergory)
        {
            if (0 == logCategories.Count)
                return true;
            return logCategories.Contains(catergory);
        }

        static string GetTimeString()
        {
            return Time.time.ToString() + "  ";
        }
        public static void Log(string message)
        {

            if (!logEnable)
                return;
            // Uncategorized messages print only while no category is registered; adding any
            // category silences them.
            if (0 < logCategories.Count)
                return;
            message = GetTimeString() + message;
            UnityEngine.Debug.Log(message);
        }
        public static void Log(string catergory, object message)
        {
            if (!logEnable)
                return;
            // With the list {"AI"}, Log("AI", x) prints "AI 12.5  x" while Log("UI", x) prints
            // nothing.
            if (!CheckCategory(catergory))
                return;

            message = GetTimeString() + message;
            UnityEngine.Debug.Log(catergory + " " + message);
        }

        /// <summary>
        /// Errors ignore both logEnable and the category filter.
        /// </summary>
        public static void LogError(object message)
        {
            message = GetTimeString() + message;
            UnityEngine.Debug.LogError(message);
        }
        public static void LogErrorFormat(string format, params object[] args)
        {
            // The prefix is joined to the format string itself, so the placeholder indices for
            // args are unaffected.
            format = GetTimeString() + format;
            UnityEngine.Debug.LogErrorFormat(format, args);
        }

        public static void LogWarning(object message)
        {
            message = GetTimeString() + message;
            UnityEngine.Debug.LogWarning(message);
        }
        #endregion
        #region DrawLine
        public static void DrawLine(Vector3 start, Vector3 end)
        {
            UnityEngine.Debug.DrawLine(start, end);
        }
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
            UnityEngine.Debug.DrawLine(start, end, color);
        }
        #endregion

        #region 断点
        public static void Break()
        {
            UnityEngine.Debug.Break();
        }
        #endregion
    }
}
