/*
 * Controls an access panel's stand-alone pass-event memory and its event-memory settings over a
 * text command protocol. Each public method checks the request's local IP address through
 * IPAddressParse. It then builds an ASCII frame from a three-character command, the four-digit
 * serial, the three-digit panel number and a "**\r" tail. Four methods hand that frame to
 * IPanelService.GetPanelData with a 10 s limit, while the event dump writes it to a TcpClient
 * directly. Replies are read by fixed character positions, and results are reported through the
 * response's Status together with a success or error message.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Entities.Concrete;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Ralsalor.Valtelix.Services.Responses;

namespace Ralsalor.Valtelix.Services.Concretes
{
    /// <summary>
    /// Holds no state besides the panel service, so each call builds its frame and response from
    /// its request alone.
    /// </summary>
    public class StandAlonePassEventMemoryService : IStandAlonePassEventMemoryService
    {
        /// <summary>
        /// Performs the send-and-receive exchange for every command except the event dump.
        /// </summary>
        private readonly IPanelService _panelService;

        public StandAlonePassEventMemoryService(IPanelService panelService)
        {
            _panelService = panelService;
        }

        /// <summary>
        /// Asks the panel how many pass events its memory holds. With serial "12" and panel 5 the
        /// frame is "%RC0012005**\r". PadLeft only adds zeros, so longer values pass through
        /// unchanged and shift every later field.
        /// </summary>
        public PassEventMemoryResponse ReadStandAlonePassEventMemoryEventNumber(BaseRequest request)
        {
            PassEventMemoryResponse response = new();

            // An address error ends the call before any frame is sent, and that error is copied
            // into the response.
            IPAddressEdit ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

            string sendData = "%RC";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            // The "**" and carriage return close the frame; every command in this class ends with
            // the same tail.
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {
                GetPanelDataResponse panelResponse = new();
                // GetPanelData runs on its own thread, but Join blocks until it returns, so
                // panelResponse is read only after the thread has assigned it.
                Thread t = new(delegate ()
                {
                    panelResponse = _panelService.GetPanelData(request, sendData, 10000);
                });
                t.Start();
                t.Join();

                if (string.IsNullOrEmpty(panelResponse.ErrorMessage))
                {
                    // The answer echoes the header: characters 3-6 hold the serial, 7-9 the panel
                    // number and 10-15 the event count, so "000042" gives 42.
                    response.StandAlonePassEventMemoryNumberOfEvent = Convert.ToInt32(panelResponse.Answer.Substring(10, 6));

                    // A negative count is reported as failure; zero counts as success with an
                    // empty memory.
                    if (response.StandAlonePassEventMemoryNumberOfEvent >= 0)
                    {
                        // Serial and panel number are taken from the answer rather than the
                        // request, so the response reports the panel that replied.
                        response.PanelSerialNo = panelResponse.Answer.Substring(3, 4);
                        response.PanelNo = Convert.ToByte(panelResponse.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;

                        return response;
                    }
                    else
                    {
                        response.ErrorMessage = "İşlem Başarısız !";
                        response.Status = false;

                        return response;
                    }
                }
                else
                {
                    response.ErrorMessage = panelResponse.ErrorMessage;
                    response.Status = false;

                    return response;
                }
            }
            else
            {
                response.ErrorMessage = ipAddressEdit.ErrorMessage;
                response.Status = false;

                return response;
            }
        }

        /// <summary>
        /// Downloads every stored pass event and parses each record into
        /// StandAlonePassEventMemoryList. Records that fail to parse are dropped, and the call
        /// still reports success when the list stays empty.
        /// </summary>
        public PassEventMemoryToPCResponse TransferOfStandAlonePassEventMemoryToPC(BaseRequest request)
        {
            PassEventMemoryToPCResponse response = new();

            IPAddressEdit ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

            string sendData = "%DD";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {
                GetPanelDataResponse panelResponse = new();

                // This call talks to the panel directly rather than through GetPanelData, because
                // the event dump comes back over several reads. The constructor connects, so a
                // failed connect throws before the Connected check. The using closes the client on
                // every path, also when a write or read throws.
                using System.Net.Sockets.TcpClient client = new(request.LocalIpAddress, request.LocalTcpPort);

                if (!client.Connected)
                {
                    response.ErrorMessage = "Panel ile Bağlantı Sağlanamadı!";
                    response.Status = false;

                    return response;
                }

                Byte[] data = System.Text.Encoding.ASCII.GetBytes(sendData);
                // A read that waits more than 10 s throws, so a panel that stops sending before
                // "$FD" cannot hold the call forever.
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                // The frame is written once; the panel then streams its records until the "$FD"
                // marker.
                stream.Write(data, 0, data.Length);

                // The buffer is sized to the client's receive buffer and reused for each read;
                // only the bytes that Read reports are decoded.
                data = new Byte[client.ReceiveBufferSize];
                string text = String.Empty;
                string strAll = String.Empty;

                // Reading stops when the peer closes the connection or when the text read so far
                // contains "$FD", even if the marker came split over two reads. Chunks are
                // appended in arrival order before any parsing.
                do
                {
                    Int32 bytes = stream.Read(data, 0, data.Length);
                    if (bytes == 0)
                        break;
                    text = System.Text.Encoding.ASCII.GetString(data, 0, bytes);
                    Console.WriteLine(text);
                    strAll += text;
                } while (!strAll.Contains("$FD"));

                // Closing here releases the panel connection before parsing starts; the using
                // declaration disposes the client again at return.
                stream.Close();
                client.Close();

                // Splitting on '$' removes each record's leading marker; pieces shorter than 26
                // characters fail the length test below.
                var array = strAll.Split('$');
                foreach (var str in array)
                {
                    // Each '$'-separated record has serial at 2-5, panel at 6-8, reader at 9, pass
                    // type at 10, event code at 11-12, user at 13-17 and the date and time at
                    // 18-29. Dash lines are skipped, as is any record whose month or year field
                    // reads "00" (hour 00 is a real pass time).
                    if (!string.IsNullOrEmpty(str) && str.Length >= 26 && !str.Contains("---------------------") && str.Substring(20, 2) != "00" && str.Substring(22, 2) != "00")
                    {
                        try
                        {
                            // Rebuilds day, month, two-digit year and time as "dd.MM.yyyy
                            // HH:mm:ss", prefixing the year with "20". For example, digits
                            // "150324093015" at 18-29 become "15.03.2024 09:30:15".
                            string dateTimeString = str.Substring(18, 2) + "." + str.Substring(20, 2) + ".20" + str.Substring(22, 2) + " " + str.Substring(24, 2) + ":" + str.Substring(26, 2) + ":" + str.Substring(28, 2);
                            CultureInfo trCulture = new CultureInfo("tr-TR");

                            // A date that does not parse, such as month 13, drops the record
                            // without logging. Only exceptions, such as those from Substring or
                            // the numeric parses, reach the catch.
                            if (DateTime.TryParseExact(dateTimeString, "dd.MM.yyyy HH:mm:ss", trCulture, DateTimeStyles.None, out DateTime dateTime))
                            {
                                response.StandAlonePassEventMemoryList.Add(new StandAlonePassEventMemory
                                {
                                    PanelSerialNo = str.Substring(2, 4),
                                    PanelNo = byte.Parse(str.Substring(6, 3)),
                                    ReaderNo = byte.Parse(str.Substring(9, 1)),
                                    PassType = byte.Parse(str.Substring(10, 1)),
                                    EventCode = Convert.ToInt32(str.Substring(11, 2)),
                                    PersonelNo = int.Parse(str.Substring(13, 5)),
                                    Time = dateTime,
                                });
                            }
                        }
                        catch (Exception)
                        {
                            // The bad record is printed with a timestamp and the loop continues
                            // with the next one.
                            Console.WriteLine($"{DateTime.Now:G} TransferOfStandAlonePassEventMemoryToPC Exception str : {str}");
                        }

                    }
                }

                response.SuccessMessage = "İşlem Başarılı !";
                response.Status = true;

                return response;
            }
            else
            {
                response.ErrorMessage = ipAddressEdit.ErrorMessage;
                response.Status = false;

                return response;
            }
        }

        /// <summary>
        /// Asks the panel to clear its pass-event memory with the "%EM" command.
        /// </summary>
        public BaseResponse DeleteStandAlonePassEventMemory(BaseRequest request)
        {
            BaseResponse response = new();

            IPAddressEdit ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

            string sendData = "%EM";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {
                GetPanelDataResponse panelResponse = new();
                Thread t = new(delegate ()
                {
                    panelResponse = _panelService.GetPanelData(request, sendData, 10000);
                });
                t.Start();
                t.Join();

                if (string.IsNullOrEmpty(panelResponse.ErrorMessage))
                {
                    // Character 10 of the answer is the operation code. Only a code equal to the
                    // name of OperationCodes.O counts as success; any other code yields the
                    // generic failure message.
                    response.OperationCode = panelResponse.Answer.Substring(10, 1);

                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = panelResponse.Answer.Substring(3, 4);
                        response.PanelNo = Convert.ToByte(panelResponse.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;

                        return response;
                    }
                    else
                    {
                        response.ErrorMessage = "İşlem Başarısız !";
                        response.Status = false;

                        return response;
                    }
                }
                else
                {
                    response.ErrorMessage = panelResponse.ErrorMessage;
                    response.Status = false;

                    return response;
                }
            }
            else
            {
                response.ErrorMessage = ipAddressEdit.ErrorMessage;
                response.Status = false;

                return response;
            }
        }

        /// <summary>
        /// Writes which event kinds the panel keeps in memory. The six flags follow the panel
        /// number as one '0' or '1' each, in the order GetEventMemorySettings reads them back. With
        /// only antipassback on, serial "12" and panel 5 give "%LW0012005100000**\r".
        /// </summary>
        public BaseResponse SendEventMemorySettings(SendEventMemorySettingsRequest request)
        {
            BaseResponse response = new();

            IPAddressEdit ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

            string sendData = "%LW";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');

            sendData += request.AntipassbackViolationEvents ? "1" : "0";
            sendData += request.BlockedPassEvents ? "1" : "0";
            sendData += request.UndefinedUserEvents ? "1" : "0";
            sendData += request.ManualOperations ? "1" : "0";
            sendData += request.ButtonEvents ? "1" : "0";
            sendData += request.ScheduledDoorOperationsEvents ? "1" : "0";
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {
                GetPanelDataResponse panelResponse = new();
                Thread t = new(delegate ()
                {
                    panelResponse = _panelService.GetPanelData(request, sendData, 10000);
                });
                t.Start();
                t.Join();

                if (string.IsNullOrEmpty(panelResponse.ErrorMessage))
                {
                    // Acknowledged the same way as the delete: character 10 must match
                    // OperationCodes.O.
                    response.OperationCode = panelResponse.Answer.Substring(10, 1);

                    if (response.OperationCode == OperationCodes.O.ToString())
                    {
                        response.PanelSerialNo = panelResponse.Answer.Substring(3, 4);
                        response.PanelNo = Convert.ToByte(panelResponse.Answer.Substring(7, 3));
                        response.SuccessMessage = "İşlem Başarılı !";
                        response.Status = true;

                        return response;
                    }
                    else
                    {
                        response.ErrorMessage = "İşlem Başarısız !";
                        response.Status = false;

                        return response;
                    }
                }
                else
                {
                    response.ErrorMessage = panelResponse.ErrorMessage;
                    response.Status = false;

                    return response;
                }
            }
            else
            {
                response.ErrorMessage = ipAddressEdit.ErrorMessage;
                response.Status = false;

                return response;
            }
        }

        /// <summary>
        /// Reads back the six event-memory flags that SendEventMemorySettings writes.
        /// </summary>
        public GetEventMemorySettingsResponse GetEventMemorySettings(BaseRequest request)
        {
            GetEventMemorySettingsResponse response = new();

            IPAddressEdit ipAddressEdit = IPAddressParse.Edit(request.LocalIpAddress);

            string sendData = "%LR";
            sendData += request.PanelSerialNo.PadLeft(4, '0');
            sendData += request.PanelNo.ToString().PadLeft(3, '0');
            sendData += "**\r";

            if (string.IsNullOrEmpty(ipAddressEdit.ErrorMessage))
            {
                GetPanelDataResponse panelResponse = new();
                Thread t = new(delegate ()
                {
                    panelResponse = _panelService.GetPanelData(request, sendData, 10000);
                });
                t.Start();
                t.Join();

                // Success needs both the "$LR" reply marker and no error message; otherwise Status
                // is false and the response carries the panel's error message.
                if (panelResponse.Answer.Contains("$LR") && string.IsNullOrEmpty(panelResponse.ErrorMessage))
                {
                    string receiveStr = panelResponse.Answer;

                    response.PanelSerialNo = receiveStr.Substring(3, 4);
                    // byte.Parse throws if characters 7-9 are not digits or exceed 255.
                    response.PanelNo = byte.Parse(receiveStr.Substring(7, 3));
                    // Characters 10-15 hold the flags in send order, and any character other than
                    // '1' reads as false.
                    response.AntipassbackViolationEvents = receiveStr.Substring(10, 1) == "1" ? true : false;
                    response.BlockedPassEvents = receiveStr.Substring(11, 1) == "1" ? true : false;
                    response.UndefinedUserEvents = receiveStr.Substring(12, 1) == "1" ? true : false;
                    response.ManualOperations = receiveStr.Substring(13, 1) == "1" ? true : false;
                    response.ButtonEvents = receiveStr.Substring(14, 1) == "1" ? true : false;
                    response.ScheduledDoorOperationsEvents = receiveStr.Substring(15, 1) == "1" ? true : false;

                    response.SuccessMessage = panelResponse.SuccessMessage;
                    response.Status = true;

                    return response;
                }
                else
                {
                    response.ErrorMessage = panelResponse.ErrorMessage;
                    response.Status = false;

                    return response;
                }
            }
            else
            {
                response.ErrorMessage = ipAddressEdit.ErrorMessage;
                response.Status = false;

                return response;
            }
        }
    }
}
