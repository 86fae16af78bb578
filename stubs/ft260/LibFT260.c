/*
 * Stand-in for FTDI's LibFT260.dll (the FT260 USB-HID to UART bridge driver library), which is
 * Windows-only and cannot be had here. Built as libLibFT260.so, it exports the functions of
 * src/LibFT260.cs that the program calls (Mono binds each import when it is first called); Mono
 * maps DllImport("LibFT260.dll") to it through LD_LIBRARY_PATH.
 *
 * One FT260 is present while a connection to the logger stand-in's Unix socket (path in the
 * environment variable LOGGER_SOCKET, default /tmp/logger.sock) can be opened or is open. The
 * UART bytes go over that socket both ways. The bytes read come at the set baud rate (10 bits a
 * byte), as on the wire; the other UART settings are only kept.
 */
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

typedef enum {
	FT260_OK = 0, FT260_INVALID_HANDLE, FT260_DEVICE_NOT_FOUND, FT260_DEVICE_NOT_OPENED,
	FT260_DEVICE_OPEN_FAIL, FT260_DEVICE_CLOSE_FAIL, FT260_INCORRECT_INTERFACE,
	FT260_INCORRECT_CHIP_MODE, FT260_DEVICE_MANAGER_ERROR, FT260_IO_ERROR,
	FT260_INVALID_PARAMETER, FT260_NULL_BUFFER_POINTER, FT260_BUFFER_SIZE_ERROR,
	FT260_UART_SET_FAIL, FT260_RX_NO_DATA, FT260_GPIO_WRONG_DIRECTION, FT260_INVALID_DEVICE,
	FT260_OTHER_ERROR
} FT260_STATUS;

/* Same layout as LibFT260.UartConfig. */
typedef struct {
	uint8_t flow_ctrl;
	uint32_t baud_rate;
	uint8_t data_bit;
	uint8_t parity;
	uint8_t stop_bit;
	uint8_t breaking;
} UartConfig;

#define FT260_VID 0x0403
#define FT260_PID 0x6030
#define FT260_NO_FLOW_CTRL_MODE 4

static struct {
	int iSocket;   /* connection to the logger stand-in, -1 when there is none */
	int bOpen;     /* opened by FT260_Open/FT260_OpenByVidPid */
	UartConfig oConfig;
} oDevice = { -1, 0, { 0 } };

/*--------------------------------------------------------------------------------------------*/
static const char *SocketPath(void)
{
	const char *sPath = getenv("LOGGER_SOCKET");
	return sPath && *sPath ? sPath : "/tmp/logger.sock";
}

/* The device is gone once the logger stand-in has closed its end. */
static int Alive(void)
{
	char c;
	if (oDevice.iSocket < 0)
		return 0;
	ssize_t n = recv(oDevice.iSocket, &c, 1, MSG_PEEK | MSG_DONTWAIT);
	return n > 0 || (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK || errno == EINTR));
}

static void Disconnect(void)
{
	if (oDevice.iSocket >= 0)
		close(oDevice.iSocket);
	oDevice.iSocket = -1;
	oDevice.bOpen = 0;
}

/* Plugs the device in: connects to the logger stand-in if not connected yet. */
static int Present(void)
{
	if (Alive())
		return 1;
	Disconnect();
	struct sockaddr_un oAddr = { .sun_family = AF_UNIX };
	strncpy(oAddr.sun_path, SocketPath(), sizeof oAddr.sun_path - 1);
	int iSocket = socket(AF_UNIX, SOCK_STREAM, 0);
	if (iSocket < 0)
		return 0;
	if (connect(iSocket, (struct sockaddr *)&oAddr, sizeof oAddr) != 0) {
		close(iSocket);
		return 0;
	}
	oDevice.iSocket = iSocket;
	return 1;
}

/* OK for the handle of an open, still present device. */
static FT260_STATUS Check(void *pHandle)
{
	if (pHandle != &oDevice)
		return FT260_INVALID_HANDLE;
	if (!oDevice.bOpen)
		return FT260_DEVICE_NOT_OPENED;
	if (!Alive()) {
		Disconnect();
		return FT260_DEVICE_NOT_FOUND;
	}
	return FT260_OK;
}

/* Drops what the UART has received and not yet been read. */
static void Purge(void)
{
	char aBuffer[256];
	while (recv(oDevice.iSocket, aBuffer, sizeof aBuffer, MSG_DONTWAIT) > 0)
		;
}

/*--------------------------------------------------------------------------------------------*/
FT260_STATUS FT260_CreateDeviceList(uint32_t *lpdwNumDevs)
{
	*lpdwNumDevs = Present() ? 1 : 0;
	return FT260_OK;
}

FT260_STATUS FT260_GetChipVersion(void *pHandle, uint32_t *lpdwChipVersion)
{
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus == FT260_OK)
		*lpdwChipVersion = 0x02600200;
	return eStatus;
}

FT260_STATUS FT260_GetLibVersion(uint32_t *lpdwLibVersion)
{
	*lpdwLibVersion = 0x01010000;
	return FT260_OK;
}

FT260_STATUS FT260_Open(int iDevice, void **pHandle)
{
	*pHandle = NULL;
	if (iDevice != 0 || !Present())
		return FT260_DEVICE_NOT_FOUND;
	oDevice.bOpen = 1;
	oDevice.oConfig = (UartConfig){ FT260_NO_FLOW_CTRL_MODE, 9600, 8, 0, 0, 0 };
	*pHandle = &oDevice;
	return FT260_OK;
}

FT260_STATUS FT260_OpenByVidPid(uint16_t uVid, uint16_t uPid, uint32_t uIndex, void **pHandle)
{
	if (uVid != FT260_VID || uPid != FT260_PID) {
		*pHandle = NULL;
		return FT260_DEVICE_NOT_FOUND;
	}
	return FT260_Open((int)uIndex, pHandle);
}

FT260_STATUS FT260_Close(void *pHandle)
{
	if (pHandle != &oDevice)
		return FT260_INVALID_HANDLE;
	Disconnect();
	return FT260_OK;
}

FT260_STATUS FT260_UART_Init(void *pHandle)
{
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus == FT260_OK)
		Purge();
	return eStatus;
}

FT260_STATUS FT260_UART_SetFlowControl(void *pHandle, int eFlowControl)
{
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus == FT260_OK)
		oDevice.oConfig.flow_ctrl = (uint8_t)eFlowControl;
	return eStatus;
}

FT260_STATUS FT260_UART_SetBaudRate(void *pHandle, uint32_t uBaudrate)
{
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus == FT260_OK)
		oDevice.oConfig.baud_rate = uBaudrate;
	return eStatus;
}

FT260_STATUS FT260_UART_SetDataCharacteristics(void *pHandle, int eDataBits, int eStopBits, int eParity)
{
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus != FT260_OK)
		return eStatus;
	if ((eDataBits != 7 && eDataBits != 8) || (eStopBits != 0 && eStopBits != 2) || eParity < 0 || eParity > 4)
		return FT260_INVALID_PARAMETER;
	oDevice.oConfig.data_bit = (uint8_t)eDataBits;
	oDevice.oConfig.stop_bit = (uint8_t)eStopBits;
	oDevice.oConfig.parity = (uint8_t)eParity;
	return FT260_OK;
}

FT260_STATUS FT260_UART_GetConfig(void *pHandle, UartConfig *pUartConfig)
{
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus == FT260_OK)
		*pUartConfig = oDevice.oConfig;
	return eStatus;
}

/* Serves both overloads of the caller (byte[] and char[]): the buffer is sent as bytes. */
FT260_STATUS FT260_UART_Write(void *pHandle, const uint8_t *pBuffer, int iBufferLength, int iBytesToWrite, uint32_t *lpdwBytesWritten)
{
	*lpdwBytesWritten = 0;
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus != FT260_OK)
		return eStatus;
	if (pBuffer == NULL)
		return FT260_NULL_BUFFER_POINTER;
	if (iBytesToWrite < 0 || iBytesToWrite > iBufferLength)
		return FT260_BUFFER_SIZE_ERROR;
	while (*lpdwBytesWritten < (uint32_t)iBytesToWrite) {
		ssize_t n = send(oDevice.iSocket, pBuffer + *lpdwBytesWritten, iBytesToWrite - *lpdwBytesWritten, MSG_NOSIGNAL);
		if (n < 0 && errno == EINTR)
			continue;
		if (n <= 0) {
			Disconnect();
			return FT260_IO_ERROR;
		}
		*lpdwBytesWritten += (uint32_t)n;
	}
	return FT260_OK;
}

/* Waits up to 1 ms for data when none is there, as a poll of the USB device would take. */
FT260_STATUS FT260_UART_GetQueueStatus(void *pHandle, uint32_t *lpdwAmountInRxQueue)
{
	*lpdwAmountInRxQueue = 0;
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus != FT260_OK)
		return eStatus;
	struct pollfd oPoll = { oDevice.iSocket, POLLIN, 0 };
	int iCount = 0;
	if (poll(&oPoll, 1, 1) > 0 && ioctl(oDevice.iSocket, FIONREAD, &iCount) != 0)
		return FT260_IO_ERROR;
	*lpdwAmountInRxQueue = (uint32_t)iCount;
	return FT260_OK;
}

FT260_STATUS FT260_UART_Read(void *pHandle, uint8_t *pBuffer, int iBufferLength, int iBytesToRead, uint32_t *lpdwBytesReturned)
{
	*lpdwBytesReturned = 0;
	FT260_STATUS eStatus = Check(pHandle);
	if (eStatus != FT260_OK)
		return eStatus;
	if (pBuffer == NULL)
		return FT260_NULL_BUFFER_POINTER;
	if (iBytesToRead < 0 || iBytesToRead > iBufferLength)
		return FT260_BUFFER_SIZE_ERROR;
	ssize_t n = recv(oDevice.iSocket, pBuffer, iBytesToRead, MSG_DONTWAIT);
	if (n == 0) {
		Disconnect();
		return FT260_IO_ERROR;
	}
	if (n < 0)
		return errno == EAGAIN || errno == EWOULDBLOCK ? FT260_RX_NO_DATA : FT260_IO_ERROR;
	*lpdwBytesReturned = (uint32_t)n;
	if (oDevice.oConfig.baud_rate > 0)
		usleep((useconds_t)(n * 10000000ULL / oDevice.oConfig.baud_rate));
	return FT260_OK;
}
