/*
 * Owns one native client built in a 160-byte block and runs one loop step on it per call. A static
 * player table and the Module1.endgame flag are shared by every instance. The constructor sets the
 * client pointer, and releasing the client clears it again, so releasing twice does nothing.
 */
using System;
using System.Collections;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class ClientBridge : IDisposable
{
    public static string[] messagearray;

    private unsafe client* thisclient;

    public unsafe ClientBridge()
    {
        client* memory = (client*)Module1.@new(160u);
        bool constructed = false;
        client* result;
        // If Module1.ConstructClient throws, constructed stays false and the finally block frees the
        // raw block so it is not leaked; on success the pointer passes to thisclient.
        try
        {
            if (memory != null)
            {
                result = Module1.ConstructClient(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed && memory != null)
            {
                Module1.delete(memory);
            }
        }
        this.thisclient = result;
    }

    private unsafe void ReleaseClient()
    {
        client* ptr = this.thisclient;
        if (ptr != null)
        {
            Module1.DestroyClient(ptr);
            Module1.delete(ptr);
        }
        // Clearing the pointer makes a second release or Dispose skip the native teardown.
        this.thisclient = null;
    }

    public unsafe void MMK_Loop()
    {
        Module1.ClientLoop(this.thisclient);
    }

    public unsafe void MMK_SentPMessage(string message, string playerId)
    {
        Module1.MK_SentPMessage(this.thisclient, message, int.Parse(playerId));
    }

    public Hashtable MMK_ReturnPlayers()
    {
        return playerTable;
    }

    public void MMK_EndGame()
    {
        // The flag is static, so setting it reaches every ClientBridge, not only this one.
        Module1.endgame = true;
    }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            client* ptr = this.thisclient;
            if (ptr != null)
            {
                Module1.DestroyClient(ptr);
                Module1.delete(ptr);
            }
            this.thisclient = null;
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    public static Hashtable playerTable = new Hashtable();
}
