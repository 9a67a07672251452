/*
 * Stand-in for a vendor's EUT-control package: the native library that the plug-in binds by
 * export name (DUTControlInterface, Calibration.DUTController). Written from the callers
 * and shared/docs/eut-control.md sections 2 and 7; it exports only the functions the plug-in calls.
 *
 * Built with gcc as a shared library named EutControl.dll (the registration dialog filters *.dll).
 * Its default settings file is EutControl.txt beside the library; the settings file names the
 * channels, gain index and gate of the calibration steps. Every call that matters to a test (the
 * Bluetooth task start/finish and each calibration result) is appended to "<settings file>.results".
 *
 * Calibration sequence: DUT_BT_Cal_Start -> power step -> frequency step -> complete.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
typedef int BOOL;

/* Status values of DUTControlInterface.CustomCalStatus; step types of Calibration/Task.cs. */
enum { CAL_RUNNING, CAL_STOPPED, CAL_ERROR, CAL_COMPLETE };
enum { STEP_WAIT, STEP_POWER, STEP_FREQUENCY };

static char settingsPath[201];
static int calStatus = CAL_STOPPED;
static int step;			/* index into steps[] while running */
static struct { uint64_t type; int32_t channel; uint64_t gain; float gate; } steps[2];

static void copyText(char *dst, const char *src, size_t size)
{
	strncpy(dst, src, size - 1);
	dst[size - 1] = '\0';
}

/* The default settings file is EutControl.txt in the folder of this library. */
static void defaultSettingsPath(char path[201])
{
	Dl_info info;
	char full[PATH_MAX];

	if (dladdr((void *)copyText, &info) && realpath(info.dli_fname, full))
		snprintf(path, 201, "%s/EutControl.txt", dirname(full));
}

static void record(const char *format, double a, double b)
{
	char path[sizeof settingsPath + 8];
	FILE *f;

	if (settingsPath[0] == '\0')
		defaultSettingsPath(settingsPath);
	snprintf(path, sizeof path, "%s.results", settingsPath);
	if ((f = fopen(path, "a")) != NULL) {
		fprintf(f, format, a, b);
		fputc('\n', f);
		fclose(f);
	}
}

/* Reads "key=value" lines; keys it does not know and a missing file leave the defaults. */
static void loadSettings(void)
{
	char line[256];
	int powerChannel = 0, frequencyChannel = 39;
	unsigned long long gain = 0;
	float gate = 500;
	FILE *f = fopen(settingsPath, "r");

	if (f != NULL) {
		while (fgets(line, sizeof line, f)) {
			sscanf(line, "power_channel=%d", &powerChannel);
			sscanf(line, "frequency_channel=%d", &frequencyChannel);
			sscanf(line, "gain_index=%llu", &gain);
			sscanf(line, "gate=%f", &gate);
		}
		fclose(f);
	}
	steps[0].type = STEP_POWER;
	steps[0].channel = powerChannel;
	steps[1].type = STEP_FREQUENCY;
	steps[1].channel = frequencyChannel;
	steps[0].gain = steps[1].gain = gain;
	steps[0].gate = steps[1].gate = gate;
}

EXPORT BOOL DLL_Info(char desc[31], char pnum[11], char vnum[11])
{
	copyText(desc, "Stand-in BT EUT", 31);
	copyText(pnum, "SIM-0001", 11);
	copyText(vnum, "1.0.0", 11);
	return 1;
}

/*
 * Read: fills a 201-byte buffer with the package's default settings file (as a freshly loaded
 * library would; the library stays loaded between controllers where it cannot be freed).
 * Write: takes the settings file the plug-in selected.
 */
EXPORT BOOL DUT_Settings_File_Path(char *buf, BOOL write)
{
	if (write) {
		copyText(settingsPath, buf, sizeof settingsPath);
		return 1;
	}
	buf[0] = '\0';
	defaultSettingsPath(buf);
	return buf[0] != '\0';
}

/* Bit 0: vendor-specific calibration; bit 1: EUT control during validation. */
EXPORT BOOL DUT_BT_Support_Info(uint64_t flags[1])
{
	flags[0] = 0x1 | 0x2;
	return 1;
}

EXPORT BOOL DUT_BT_Open(void)
{
	return 1;
}

EXPORT BOOL DUT_BT_Close(void)
{
	return 1;
}

EXPORT BOOL DUT_BT_Cal_Start(void)
{
	loadSettings();
	step = 0;
	calStatus = CAL_RUNNING;
	return 1;
}

/* Stopping before the last result leaves the calibration stopped (aborted). */
EXPORT BOOL DUT_BT_Cal_Stop(void)
{
	if (calStatus == CAL_RUNNING)
		calStatus = CAL_STOPPED;
	return 1;
}

EXPORT BOOL DUT_BT_Get_Custom_Cal_Status(int32_t status[1], char msg[51])
{
	status[0] = calStatus;
	if (calStatus == CAL_RUNNING)
		snprintf(msg, 51, "%s step, channel %d", steps[step].type == STEP_POWER ? "Power" : "Frequency",
			 steps[step].channel);
	else
		copyText(msg, calStatus == CAL_COMPLETE ? "Calibration complete" :
			 calStatus == CAL_ERROR ? "Calibration error" : "Calibration stopped", 51);
	return 1;
}

EXPORT BOOL DUT_BT_Get_Custom_Cal_Config(uint64_t calType[1], int32_t channel[1], uint64_t gainIndex[1], float power[1])
{
	if (calStatus != CAL_RUNNING)
		return 0;
	calType[0] = steps[step].type;
	channel[0] = steps[step].channel;
	gainIndex[0] = steps[step].gain;
	power[0] = steps[step].gate;
	return 1;
}

/* Takes the measurement of the current step; after the last step the calibration is complete. */
EXPORT BOOL DUT_BT_Custom_Cal_Result(float result)
{
	if (calStatus != CAL_RUNNING) {
		calStatus = CAL_ERROR;
		return 0;
	}
	record(steps[step].type == STEP_POWER ? "power channel=%.0f result=%g" : "frequency channel=%.0f result=%g",
	       steps[step].channel, result);
	if (++step == 2) {
		calStatus = CAL_COMPLETE;
		record("complete", 0, 0);
	}
	return 1;
}

/* Bluetooth task started / finished (Bluetooth/Task.cs). */
EXPORT BOOL DUT_Open(void)
{
	record("bluetooth task started", 0, 0);
	return 1;
}

EXPORT BOOL DUT_Close(void)
{
	record("bluetooth task finished", 0, 0);
	return 1;
}
