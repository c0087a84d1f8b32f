/*
 * Tests the form's radio read and write jobs by driving it through FormDriver against a Radio
 * object that gives a serial port name and is tied to an image file. Each test first chooses that
 * port. It then calls the form's private methods by name and checks their return values or fields.
 * GUItoCFG must run before bin_config is taken or written, and CFGtoGUI after a read to show its
 * result.
 */
using System.IO;
using System.IO.Ports;
using System.Threading;
using Xunit;

namespace Teltera.Tests
{
    /// <summary>The radio jobs, against the radio stand-in over a serial line.</summary>
    public class RadioTests
    {
        [Fact]
        public void ChoosingThePortOpensIt()
        {
            using (Radio radio = new Radio(Path.GetTempFileName()))
            using (FormDriver driver = new FormDriver())
            {
                driver.ChoosePort(radio.Port);

                SerialPort port = driver.Field<SerialPort>("mPort");
                Assert.True(port.IsOpen);
                Assert.Equal(radio.Port, port.PortName);
            }
        }

        [Fact]
        public void ReadFillsTheGridAndTreeFromTheRadio()
        {
            string image = Path.GetTempFileName();
            using (FormDriver saved = new FormDriver())
            using (FormDriver reader = new FormDriver())
            {
                saved.Fill();
                saved.Call("GUItoCFG");
                // The filled form's image becomes the file the radio is built on, so a good read
                // should bring back the same tables.
                File.WriteAllBytes(image, saved.Field<byte[]>("bin_config"));
                using (Radio radio = new Radio(image))
                {
                    reader.ChoosePort(radio.Port);
                    Assert.True((bool)reader.Call("ReadTRXcfg"));
                }
                // This runs after the radio is disposed, because it only turns the configuration
                // the form already read into grid and tree contents.
                reader.Call("CFGtoGUI");

                FormDriver.AssertSameTables(saved, reader);
            }
            File.Delete(image);
        }

        [Fact]
        public void WriteStoresTheImageInTheRadio()
        {
            string image = Path.GetTempFileName();
            // The file is removed so that the wait below can only end once the write has created
            // it.
            File.Delete(image);
            using (Radio radio = new Radio(image))
            using (FormDriver driver = new FormDriver())
            {
                driver.Fill();
                driver.Call("GUItoCFG");
                driver.ChoosePort(radio.Port);

                Assert.True((bool)driver.Call("WriteTRXcfg"));
                // Polls up to 100 times at 50 ms, about 5 seconds, until the file exists and holds
                // at least 0x800 bytes, so the comparison reads a full image.
                for (int i = 0; i < 100 && (!File.Exists(image) || new FileInfo(image).Length < 0x800); i++) System.Threading.Thread.Sleep(50);
                Assert.Equal(driver.Field<byte[]>("bin_config"), File.ReadAllBytes(image));
            }
            File.Delete(image);
        }

        [Theory]
        [InlineData("ReadTRXcfg", 3)]
        [InlineData("ReadTRXcfg", 5)]
        [InlineData("WriteTRXcfg", 3)]
        public void RadioThatStopsAnsweringTheEchoFails(string job, int frames)
        {
            // The extra argument carries the frame count, for example "--answer 3".
            using (Radio radio = new Radio(Path.GetTempFileName(), "--answer " + frames))
            using (FormDriver driver = new FormDriver())
            {
                driver.ChoosePort(radio.Port);

                bool? done = null;
                // The job runs on a background thread so a hang cannot block the test; if Join
                // times out, done stays null and the assertions fail.
                Thread call = new Thread(() => done = (bool)driver.Call(job)) { IsBackground = true };
                call.Start();
                Assert.True(call.Join(10000));
                Assert.False(done);
            }
        }

        [Fact]
        public void ReadFromAPortWithoutRadioFails()
        {
            using (FormDriver driver = new FormDriver())
            {
                // No radio answers on this port, so the read must return false rather than throw.
                driver.ChoosePort("/dev/ttyS0");

                Assert.False((bool)driver.Call("ReadTRXcfg"));
            }
        }
    }
}
