/*
 * Stand-in for RakNet and the C++ library members that std's Module1 linked (a host library,
 * not rebuilt here): the types and functions that Module1, std.NativeBlock and the lobby server
 * stand-in call, and nothing else. Peers talk UDP on 127.0.0.1.
 */
#ifndef RAKNET_STANDIN_H
#define RAKNET_STANDIN_H

#include <stdbool.h>
#include <stddef.h>
#include <stdint.h>

/* First data byte of a packet. The peer answers a connection request itself. */
enum {
    ID_CONNECTION_REQUEST = 1,
    ID_CONNECTION_REQUEST_ACCEPTED = 2,
    ID_NEW_INCOMING_CONNECTION = 3,
    ID_LOBBY_PLAYERS = 100,
    ID_LOBBY_PRIVATE_MESSAGE = 101,
    ID_LOBBY_LEAVE = 102
};

/* The priority and reliability the lobby client and server send with. */
enum { HIGH_PRIORITY = 1, RELIABLE_ORDERED = 3 };

typedef struct {
    uint32_t binaryAddress; /* network byte order */
    uint16_t port;          /* host byte order */
} SystemAddress;

/* Laid out as Module1's MK_Packet helpers read it. */
typedef struct __attribute__((packed)) {
    uint16_t systemIndex;
    uint16_t padding;
    SystemAddress systemAddress;
    uint32_t length;
    uint32_t bitSize;
    unsigned char *data;
} Packet;

typedef struct {
    uint16_t port;
    char hostAddress[32];
} SocketDescriptor;

typedef struct {
    int numberOfBitsUsed;
    int numberOfBitsAllocated;
    int readOffset;
    unsigned char *data;
    bool copyData;
} BitStream;

typedef struct RakPeer RakPeer;
typedef struct StringCompressor StringCompressor;

/* std::string in its 28-byte block: a heap copy of the characters. */
typedef struct {
    char *chars;
    size_t length;
} String;

RakPeer *CreateRakPeer(void);
void DestroyRakPeer(RakPeer *peer);
SocketDescriptor *ConstructSocketDescriptor(SocketDescriptor *descriptor, uint16_t port, const char *hostAddress);
bool Startup(RakPeer *peer, uint16_t maxConnections, int threadSleepTimer, SocketDescriptor *descriptors, unsigned count);
bool Connect(RakPeer *peer, const char *host, uint16_t remotePort, const char *password, int passwordLength);
Packet *Receive(RakPeer *peer);
bool Send(RakPeer *peer, const BitStream *stream, int priority, int reliability, char orderingChannel,
          const SystemAddress *address, bool broadcast);
void DeallocatePacket(RakPeer *peer, Packet *packet);

BitStream *ConstructBitStream(BitStream *stream);
BitStream *ConstructBitStreamFromData(BitStream *stream, unsigned char *data, unsigned lengthInBytes, bool copyData);
void DestroyBitStream(BitStream *stream);
void WriteBits(BitStream *stream, const unsigned char *input, int numberOfBits, bool rightAlignedBits);
bool ReadBits(BitStream *stream, unsigned char *output, int numberOfBits, bool alignBitsToRight);

StringCompressor *GetStringCompressor(void);
void EncodeString(StringCompressor *compressor, const char *input, int maxCharsToWrite, BitStream *output, int languageId);
bool DecodeString(StringCompressor *compressor, char *output, int maxCharsToWrite, BitStream *input, int languageId);

String *ConstructStringFromChars(String *target, const char *text);
String *ConstructStringCopy(String *target, const String *source);
void DestroyString(String *target);
const char *GetStringChars(String *target);

#endif
