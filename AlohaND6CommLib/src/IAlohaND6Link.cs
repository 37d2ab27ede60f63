/*
 * Declares the connection operations shared by the serial AlohaND6Comm and the simulator client,
 * so a caller can open, query, configure and close either through one reference. Default timeouts
 * written here are the ones used when calls go through this interface, since C# takes optional
 * argument values from the type the call is made on.
 */
using System;
using System.Collections.Generic;

namespace AlohaND6CommLib
{
    /// <summary>
    /// アロハND6への接続（シリアルポートの AlohaND6Comm とシミュレータの AlohaND6SimulatorClient）に共通の操作
    /// </summary>
    public interface IAlohaND6Link
    {
        event AlohaND6Comm.ClosedEventHandler Closed;
        event AlohaND6Comm.GroupEventHandler AlohaGroupEvent;

        bool Active { get; }
        void Open();
        void Close();

        string CheckCon(int timeout = 150);
        AlohaND6GetTypeAndBlocNumbModePacket GetTypeAndBlocNumbMode(int timeout = 500);
        bool SetType(bool isTypeOn, int timeout = 500);
        bool SetBlocNumbMode(bool isBloc, int timeout = 500);
        bool SetBlocNumbNumbers2(bool isBloc, List<string> numberList, int timeout = 1000);
        List<string> GetBlocNumbNumbers2(bool isBloc, int timeout = 2000 * 6);
        AlohaND6ReadMemoryExtPacket ReadMemoryExt(int addr, int timeout = 500);
        void SetAlohaTime(DateTime time, int timeout = 500);
        void ClearIncomingTransaction();
    }
}
