/*
 * Checks that a default ResponseJobInfo as job state counts as an active job: it is not
 * unprocessed, and document upload is blocked.
 */
using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;

namespace RenneLin.Desktop.Tests.ShipmentModule;

public class ShipmentViewStateTests
{
    [Fact]
    public void A_job_state_without_jobs_blocks_the_upload_like_an_active_job()
    {
        var state = new ViewStateModel { JobState = new ResponseJobInfo() };

        Assert.Equal((false, false, true), (state.IsJobUnprocessed, state.CanUploadDocument, state.HasActiveJob));
    }
}
