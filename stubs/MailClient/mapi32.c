/*
 * Stand-in for the system's mail client behind Simple MAPI (mapi32.dll on Windows).
 * MAPISendMail writes each message (recipients, subject, note, attachment paths) as a text file
 * into the outbox folder $MAPI_OUTBOX (default /tmp/mapi-outbox) instead of showing a send
 * dialog. Build: gcc -shared -fPIC -o libmapi32.so mapi32.c
 * Mono finds it for DllImport("mapi32.dll") as libmapi32.so beside the program or on
 * LD_LIBRARY_PATH.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>

/* The Windows layout: ULONG is 32 bits, pointers are native. */
typedef uint32_t ULONG;

typedef struct {
	ULONG ulReserved;
	ULONG ulRecipClass;
	char *lpszName;
	char *lpszAddress;
	ULONG ulEIDSize;
	void *lpEntryID;
} MapiRecipDesc;

typedef struct {
	ULONG ulReserved;
	ULONG flFlags;
	ULONG nPosition;
	char *lpszPathName;
	char *lpszFileName;
	void *lpFileType;
} MapiFileDesc;

typedef struct {
	ULONG ulReserved;
	char *lpszSubject;
	char *lpszNoteText;
	char *lpszMessageType;
	char *lpszDateReceived;
	char *lpszConversationID;
	ULONG flFlags;
	MapiRecipDesc *lpOriginator;
	ULONG nRecipCount;
	MapiRecipDesc *lpRecips;
	ULONG nFileCount;
	MapiFileDesc *lpFiles;
} MapiMessage;

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2

static const char *recip_address(const MapiRecipDesc *r)
{
	const char *a = r->lpszAddress ? r->lpszAddress : r->lpszName;
	if (a && strncmp(a, "SMTP:", 5) == 0)
		a += 5;
	return a ? a : "";
}

ULONG MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *msg, ULONG flags, ULONG reserved)
{
	static const char *kinds[] = { "From", "To", "Cc", "Bcc" };
	static int counter;
	const char *outbox = getenv("MAPI_OUTBOX");
	char path[4096];
	FILE *f;
	ULONG i;

	if (!outbox || !*outbox)
		outbox = "/tmp/mapi-outbox";
	mkdir(outbox, 0777);
	snprintf(path, sizeof path, "%s/%ld-%d-%d.txt", outbox, (long)time(NULL), (int)getpid(), ++counter);
	f = fopen(path, "w");
	if (!f)
		return MAPI_E_FAILURE;
	for (i = 0; i < msg->nRecipCount; i++)
		fprintf(f, "%s: %s\n", kinds[msg->lpRecips[i].ulRecipClass & 3], recip_address(&msg->lpRecips[i]));
	fprintf(f, "Subject: %s\n", msg->lpszSubject ? msg->lpszSubject : "");
	for (i = 0; i < msg->nFileCount; i++)
		fprintf(f, "Attachment: %s\n", msg->lpFiles[i].lpszPathName);
	fprintf(f, "\n%s", msg->lpszNoteText ? msg->lpszNoteText : "");
	fclose(f);
	return SUCCESS_SUCCESS;
}
