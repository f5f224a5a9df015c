/*
 * Tests three GeneralMethods helpers: an XML round trip through SerializeAppend and ConvertNode,
 * time-string formatting, and taking the message from an exception.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using JALREVEX.Common;
using Xunit;

namespace JALREVEX.Tests.Common
{
    public class GeneralMethodsTests
    {
        /// <summary>
        /// TimeItem is public with a public setter so that XML serialization can write and read it.
        /// </summary>
        public class TimeItem
        {
            public string Start { get; set; }
        }

        [Fact]
        public void SerializeAppendWritesNodesThatConvertNodeReadsBack()
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("Schedules");
            document.AppendChild(root);
            List<TimeItem> items = new List<TimeItem> { new TimeItem { Start = "08:00:00" } };

            // Each object in the array is serialized and appended under root. Here the one object
            // is the list.
            GeneralMethods.SerializeAppend(root, new object[] { items });

            XmlNode node = root.FirstChild;
            // The XML serializer names a List<TimeItem> root element "ArrayOfTimeItem".
            Assert.Equal("ArrayOfTimeItem", node.Name);
            Assert.Equal("08:00:00", GeneralMethods.ConvertNode<List<TimeItem>>(node)[0].Start);
            // A node with another name gives null instead of throwing.
            Assert.Null(GeneralMethods.ConvertNode<List<TimeItem>>(document.CreateElement("Other")));
        }

        [Fact]
        public void GetTimeFormatedStringGivesDeviceAndGridTimesTheSameForm()
        {
            // Six digits are split into pairs, so "235905" becomes hours 23, minutes 59, seconds
            // 05.
            Assert.Equal("23:59:05", GeneralMethods.GetTimeFormatedString("235905"));
            // Saving from the grid passes times that are already formatted.
            Assert.Equal("08:00:00", GeneralMethods.GetTimeFormatedString("08:00:00"));
            Assert.Equal("", GeneralMethods.GetTimeFormatedString(""));
        }

        [Fact]
        public void GetMACIExceptionCodeReturnsTheTerminalMessage()
        {
            Assert.Contains("SD card not found", GeneralMethods.GetMACIExceptionCode(new Exception("SD card not found")));
            // A null exception gives an empty string rather than throwing.
            Assert.Equal(string.Empty, GeneralMethods.GetMACIExceptionCode(null));
        }
    }
}
