/*
 * Switches the selected panel's relays between keep-open and normal mode after the user confirms.
 * The device is looked up by _id to build one relay request. Depending on the radio button, the
 * service opens or closes the relays on a worker thread while the main window is disabled. The
 * outcome is then shown in a message box.
 */
using Core.Utilities.Results;
using Ralsalor.Valtelix.Services.Responses;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralsalor.Valtelix.Services.Requests;
using WinFormUI.Utilities;

namespace WinFormUI
{
    public partial class UcMw305DeviceSetting : UserControl
    {
        private async void btnApplyRelayMode_Click(object sender, EventArgs e)
        {
            // An _id of 0 means no device is chosen, so the user gets an error and nothing is
            // sent.
            if (_id==0)
            {
                "Lütfen önce bir cihaz seçiniz!".ErrorMessageBox("Hata!");
                return;
            }
            
            var device = _deviceSettingService.Get(x => x.Id == _id);
            // A missing record ends the handler without any message.
            if (device == null) return;

            // The same request, with all four relays set to 1, serves both modes; only the service
            // method differs.
            var request = new PanelRelaysRequest()
            {
                LocalIpAddress = device.IPAddress,
                PanelSerialNo = device.MacAddress,
                LocalTcpPort = device.Port,
                PanelNo = device.No,
                PanelRelay1 = 1,
                PanelRelay2 = 1,
                PanelRelay3 = 1,
                PanelRelay4 = 1
            };

            var mode = rbKeepOpenMode.Checked ? "Sürekli Açık" : "Normal";
            var showMessageBoxResult = MessageBox.Show($"Cihaz modu '{mode}' olarak ayarlanacak. Emin misiniz?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (showMessageBoxResult!=DialogResult.Yes)
            {
                return;
            }

            // The main window stays disabled for the whole relay call and is re-enabled before any
            // result is shown.
            FrmMainControlEnabled.Invoke(false);

            IResult resultApply;

            // A failing call becomes an error result, so the window is enabled again below.
            try
            {
                if (rbKeepOpenMode.Checked)
                {
                    // Task.Run keeps the blocking service call off the UI thread, and await
                    // resumes on it afterwards.
                    BaseResponse openPanelRelaysResult = await Task.Run<BaseResponse>(() =>
                    {
                        return _panelRelayService.OpenPanelRelays(request);
                    });
                    // A false Status becomes an ErrorResult carrying the response's error text.
                    resultApply = !openPanelRelaysResult.Status ? new ErrorResult(openPanelRelaysResult.ErrorMessage) : new SuccessResult(openPanelRelaysResult.SuccessMessage);
                }
                else
                {
                    var closePanelRelaysResult = await Task.Run<BaseResponse>(() =>
                    {
                        return _panelRelayService.ClosePanelRelays(request);
                    });
                    resultApply = !closePanelRelaysResult.Status ? new ErrorResult(closePanelRelaysResult.ErrorMessage) : new SuccessResult(closePanelRelaysResult.SuccessMessage);
                }
            }
            catch (Exception ex)
            {
                resultApply = new ErrorResult(ex.Message);
            }

            // This is reached on every path, because exceptions were turned into results above.
            FrmMainControlEnabled.Invoke(true);

            if (resultApply.Success)
            {
                resultApply.Message.SuccessMessageBox();
            }
            else
            {
                resultApply.Message.ErrorMessageBox("Hata!");
            }
        }
    }
}
