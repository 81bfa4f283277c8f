/*
 * Stand-in for the RFID reader's native API (dlls\AWI_API_C_V43.dll), which DALVETIA.APINetClass
 * calls. No reader is here: every scan, open and socket call reports that no reader
 * was found, so RFIDReader.Connect() returns false and the RFID login stays off. Only the entry
 * points the client calls on its connect path are present.
 *
 * CreateEvent: APINetClass's constructor creates a named event (kernel32) before it registers its
 * callbacks with the API; under Mono on Linux the config maps just that one call here, so the
 * constructor reaches the API. It hands back a non-null handle that nothing waits on.
 *
 * Built by build/MainApp/MainApp.csproj with gcc into out/dlls/libAWI_API_C_V43.so; the library's
 * Velreto.Client.dll.config maps the Windows name onto it.
 */
#include <stdint.h>
#include <stddef.h>

#define RF_E_NO_ERROR        0
#define RF_E_CREATE_FILE  -107   /* no serial port with a reader */
#define RF_E_IP_NOT_FOUND -160   /* no reader answered on the network */
#define RF_E_NO_OPEN_SOCKET -176

static void *reader_callback;
static void *tag_callback;
static int event_handle = 1;

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    return &event_handle;
}

void rfRegisterReaderEvent(void *callback, void *userArg) { reader_callback = callback; }
void rfRegisterTagEvent(void *callback, void *userArg) { tag_callback = callback; }

int rfOpen(uint32_t baudRate, uint32_t port, void **hConn) { if (hConn) *hConn = NULL; return RF_E_CREATE_FILE; }
int rfClose(void **hConn) { return RF_E_NO_ERROR; }
int rfScanNetwork(uint16_t pktID) { return RF_E_IP_NOT_FOUND; }
int rfScanIP(const uint8_t *ip, uint16_t pktID) { return RF_E_IP_NOT_FOUND; }
int rfOpenSocket(const uint8_t *ip, uint16_t host, uint8_t encrypt, uint16_t cmdType, uint16_t pktID) { return RF_E_IP_NOT_FOUND; }
int rfCloseSocket(const uint8_t *ip, uint16_t cmdType) { return RF_E_NO_OPEN_SOCKET; }
