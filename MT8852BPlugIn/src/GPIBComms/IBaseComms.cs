/*
 * Disposable instrument link: create it for a GPIB address, then write, read or query command
 * strings, read the status byte, and poll or receive service requests.
 */
namespace MT8852BPlugIn.GPIBComms
{
    using System;

    public interface IBaseComms : IDisposable
    {
        event EventHandler SRQRequest;

        bool CreateInterface(int GPIBAddress);

        void Write(string command);

        string Read();

        string Query(string command);

        void EnableSRQPolling(bool state);

        bool CheckDeviceIsPresent(int GPIBAddress);
               
        StatusByteFlags ReadStatusByte();
    }
}
