/*
 * Lists instrument states across init, blank and measure phases, failures and disconnection;
 * values run 0 through 12.
 */
namespace Pegasus.Client.Core.Infrastructure
{
    public enum InstrumentMeasureStatus
    {
        NotInited = 0,
        Initing,
        InitedAndIdle,
        Blanking,
        BlankedAndIdle,
        Measuring,
        MeasuredAndIdle,
        BlankWorkflowFailed,
        SampleWorkflowFailed,
        BlankError,
        SampleError,
        InstrumentDisconnected,
        Ending
    }
}
