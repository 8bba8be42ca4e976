using System;
using System.Collections.Generic;
using AxDorroNo;
using DorroNo.Stubs;
using Xunit;

namespace DorroNo.Tests
{
    public class PhoneTests
    {
        /// <summary>Runs <paramref name="test"/> on an AxKDPhone activated on a new phone stand-in.</summary>
        private static void WithPhone(Action<AxKDPhone, KDPhoneStandIn> test)
        {
            var phone = new AxKDPhone();
            var line = new KDPhoneStandIn();
            StandInHost.Attach(phone, line);
            try
            {
                test(phone, line);
            }
            finally
            {
                StandInHost.Detach(phone);
                phone.Dispose();
            }
        }

        /// <summary>Records the call states the wrapper raises, as "state handle".</summary>
        private static List<string> CallStates(AxKDPhone phone)
        {
            var states = new List<string>();
            phone.OnCallState += (s, e) => states.Add(e.callState + " " + e.callHandle);
            return states;
        }

        [Fact]
        public void P1_PlaceAndEndACall()
        {
            WithPhone((phone, line) =>
            {
                var lineStates = new List<(TxLineState, int)>();
                phone.OnLineState += (s, e) => lineStates.Add((e.lineState, e.param1));
                var refNums = new List<int>();
                phone.OnCallState += (s, e) => refNums.Add(e.param1);
                var states = CallStates(phone);
                var before = new List<int>();
                phone.OnBeforeDisconnect += (s, e) => before.Add(e.callHandle);

                Assert.False(phone.IsActive);
                Assert.Equal(0, phone.LineActive(1, true));
                Assert.True(phone.IsActive);
                Assert.Equal(1, phone.LineID);
                Assert.Equal(new[] { (TxLineState.lsActivated, 1) }, lineStates);

                Assert.Equal(0, phone.DialNumber("5551234", 42));
                int call = phone.CallHandle;
                Assert.NotEqual(0, call);
                Assert.Equal(new[] { "csDialing " + call, "csProceeding " + call, "csRingBack " + call, "csConnected " + call }, states);
                Assert.All(refNums, r => Assert.Equal(42, r));
                Assert.True(phone.IsConnected);
                Assert.True(phone.IsCallConnected(call));
                Assert.Equal(1, phone.NumberOfActiveCalls);
                int handle = 0;
                var state = TxCallState.csError;
                Assert.Equal(0, phone.GetCallHandle(0, ref handle));
                Assert.Equal(0, phone.GetCallState(0, ref state));
                Assert.Equal(call, handle);
                Assert.Equal(TxCallState.csConnected, state);

                states.Clear();
                Assert.Equal(0, phone.Hangup());
                Assert.Equal(new[] { call }, before);
                Assert.Equal(new[] { "csDisconnected " + call }, states);
                Assert.False(phone.IsConnected);
                Assert.False(phone.IsCallConnected(call));
                Assert.Equal(0, phone.NumberOfActiveCalls);
                Assert.Equal(0, phone.CallHandle);
            });
        }
    }
}
