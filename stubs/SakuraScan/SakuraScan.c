/*
 * Stand-in for the scanner maker's native library SakuraScan.dll, which drives a
 * Sakura network scanner and cannot be had here. It holds only the calls that
 * ScanApp Le makes, under plain C names that ScanAppLe.exe.config maps the
 * library's entry points to. It talks to no device: the scanner's reply to
 * GetErrors is read from the file that SAKURASCAN_RECORD names.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define UDP_SLAVE_SIZE 797
#define DIRECTORY_SIZE 1024

typedef void (*ErrorReturn)(int value, const uint16_t *str);
typedef void (*FoundScannerReturn)(int value);
typedef void (*ScannerStatusCallBack)(int status, const uint16_t *str);
typedef void (*PrintJobStatus)(int value);
typedef void (*UDPSlaveCallback)(uint8_t *reply);
typedef void (*PrintTimestampCallback)(int val);

static ErrorReturn errorCallback;
static UDPSlaveCallback slaveCallback;

static uint16_t scanDirectory[DIRECTORY_SIZE];
static int timeStamp[6];

static void ReportError(int value, const char *text)
{
	uint16_t wide[256];
	size_t i;

	if (errorCallback == NULL)
	{
		return;
	}
	for (i = 0; text[i] != '\0' && i < 255; i++)
	{
		wide[i] = (uint16_t)(unsigned char)text[i];
	}
	wide[i] = 0;
	errorCallback(value, wide);
}

int InitiateScanLib(const uint16_t *pcName, ErrorReturn error, FoundScannerReturn found, ScannerStatusCallBack status, PrintJobStatus printJob, UDPSlaveCallback slave, PrintTimestampCallback timestamp)
{
	(void)pcName;
	(void)found;
	(void)status;
	(void)printJob;
	(void)timestamp;
	errorCallback = error;
	slaveCallback = slave;
	return 1;
}

void TerminateScannerConnection(void)
{
	errorCallback = NULL;
	slaveCallback = NULL;
}

void GetErrors(void)
{
	uint8_t record[UDP_SLAVE_SIZE];
	const char *path = getenv("SAKURASCAN_RECORD");
	FILE *file = path != NULL ? fopen(path, "rb") : NULL;

	if (file == NULL)
	{
		ReportError(1, "No reply from the scanner: SAKURASCAN_RECORD names no readable record file");
		return;
	}
	memset(record, 0, sizeof(record));
	fread(record, 1, sizeof(record), file);
	fclose(file);
	if (slaveCallback != NULL)
	{
		slaveCallback(record);
	}
}

int SetScanDirectory(const uint16_t *str, int stringSize)
{
	int i;

	for (i = 0; i < stringSize && i < DIRECTORY_SIZE - 1 && str[i] != 0; i++)
	{
		scanDirectory[i] = str[i];
	}
	scanDirectory[i] = 0;
	return 1;
}

int SetTimeStamp(int year, int day, int month, int hour, int minute, int second)
{
	timeStamp[0] = year;
	timeStamp[1] = day;
	timeStamp[2] = month;
	timeStamp[3] = hour;
	timeStamp[4] = minute;
	timeStamp[5] = second;
	return 1;
}
