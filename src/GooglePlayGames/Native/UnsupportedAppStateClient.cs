/*
 * Implements AppStateClient by making both state calls throw NotImplementedException carrying the
 * message supplied at construction.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using System;

namespace GooglePlayGames.Native
{
    class UnsupportedAppStateClient : AppStateClient
    {
        readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
          // The listener is never invoked; the exception is the only result.
          throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
          throw new NotImplementedException(mMessage);
        }
    }
}
