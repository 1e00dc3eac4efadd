/*
 * Stand-in for the IVH2000 tester and its USB driver, for machines that have neither UUSBD.dll nor
 * kernel32.dll: only the functions that UsbDriver.cs calls, with its signatures. The tester is
 * attached only while the environment variable IVH2000_DATA names a readable file of records,
 * and Uusbd_Open_mask finds it only when each field that the mask selects matches its own IDs;
 * after "#E2P_READ" is written to the OUT pipe, each ReadFile on the IN pipe returns the next 64
 * bytes at most of that file, then one packet "#END", then fails.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define HANDLE_USB 1
#define HANDLE_BULK_OUT 2
#define HANDLE_BULK_IN 3
#define USB_PACKET_MAX_BYTE 64

/* 接続中のテスター（改シミュレータ）の識別子 */
#define TESTER_CLASS 0xFF
#define TESTER_SUBCLASS 0x00
#define TESTER_VENDOR 0x30CF
#define TESTER_PRODUCT 0x0010
#define TESTER_BCD_DEVICE 0x00

static FILE *records;   /* 送信中の測定データ */
static int end_sent;    /* "#END"送信済み */

static void records_close(void)
{
    if (records != NULL) {
        fclose(records);
        records = NULL;
    }
}

int Uusbd_Open_mask(unsigned int flag, unsigned char device_class, unsigned char device_subclass,
                    unsigned short vendor, unsigned short product, unsigned char bcd_device)
{
    const char *path = getenv("IVH2000_DATA");
    FILE *file = path != NULL ? fopen(path, "rb") : NULL;

    if (file == NULL) {
        return -1;      /* 接続していない */
    }
    fclose(file);
    if (((flag & 0x01) && device_class != TESTER_CLASS) || ((flag & 0x02) && device_subclass != TESTER_SUBCLASS)
        || ((flag & 0x04) && vendor != TESTER_VENDOR) || ((flag & 0x08) && product != TESTER_PRODUCT)
        || ((flag & 0x10) && bcd_device != TESTER_BCD_DEVICE)) {
        return -1;      /* マスクで選んだ識別子が合わない */
    }
    return HANDLE_USB;
}

int Uusbd_OpenPipe(int usb, unsigned char interface_num, unsigned char pipe_num)
{
    if (usb != HANDLE_USB) {
        return -1;
    }
    return pipe_num == 0 ? HANDLE_BULK_OUT : HANDLE_BULK_IN;
}

int Uusbd_AbortPipe(int pipe)
{
    return 1;
}

int Uusbd_ResetDevice(int usb)
{
    return 1;
}

int Uusbd_Close(int usb)
{
    records_close();
    return 1;
}

int CloseHandle(int handle)
{
    return 1;
}

int WriteFile(int pipe, const void *buffer, int length, int *written, int overlapped)
{
    *written = 0;
    if (pipe != HANDLE_BULK_OUT) {
        return 0;
    }
    if (length == 9 && memcmp(buffer, "#E2P_READ", 9) == 0) {
        records_close();
        records = fopen(getenv("IVH2000_DATA"), "rb");
        end_sent = 0;
    }
    *written = length;
    return 1;
}

int ReadFile(int pipe, void *buffer, int length, int *read, int overlapped)
{
    size_t count;

    *read = 0;
    if (pipe != HANDLE_BULK_IN || records == NULL) {
        return 0;
    }
    count = fread(buffer, 1, length < USB_PACKET_MAX_BYTE ? length : USB_PACKET_MAX_BYTE, records);
    if (count == 0) {
        if (end_sent) {
            return 0;
        }
        memcpy(buffer, "#END", 4);
        count = 4;
        end_sent = 1;
    }
    *read = (int)count;
    return 1;
}
