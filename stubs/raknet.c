/*
 * Stand-in for RakNet and the C++ library members that std's Module1 linked (a host library,
 * not rebuilt here). A peer is a non-blocking UDP socket on 127.0.0.1 with a list of the addresses
 * it talks to; a packet's systemIndex is the place of its sender in that list. A connection request
 * is answered by the peer itself, which raises ID_NEW_INCOMING_CONNECTION on its side. Bit streams
 * keep their bits first-bit-highest; the string compressor writes a 16-bit length and the bytes.
 */
#include "raknet.h"

#include <arpa/inet.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define MAX_REMOTES 256

struct RakPeer {
    int socket;
    int remoteCount;
    SystemAddress remotes[MAX_REMOTES];
};

struct StringCompressor {
    int languageCount;
};

static StringCompressor compressor = {1};

RakPeer *CreateRakPeer(void)
{
    RakPeer *peer = calloc(1, sizeof *peer);
    peer->socket = -1;
    return peer;
}

void DestroyRakPeer(RakPeer *peer)
{
    if (peer->socket >= 0)
        close(peer->socket);
    free(peer);
}

SocketDescriptor *ConstructSocketDescriptor(SocketDescriptor *descriptor, uint16_t port, const char *hostAddress)
{
    descriptor->port = port;
    descriptor->hostAddress[0] = 0;
    if (hostAddress)
        strncat(descriptor->hostAddress, hostAddress, sizeof descriptor->hostAddress - 1);
    return descriptor;
}

bool Startup(RakPeer *peer, uint16_t maxConnections, int threadSleepTimer, SocketDescriptor *descriptors, unsigned count)
{
    struct sockaddr_in local = {.sin_family = AF_INET, .sin_port = htons(count ? descriptors->port : 0)};
    const char *host = count && descriptors->hostAddress[0] ? descriptors->hostAddress : "127.0.0.1";
    if (inet_pton(AF_INET, host, &local.sin_addr) != 1)
        return false;
    peer->socket = socket(AF_INET, SOCK_DGRAM, 0);
    if (peer->socket < 0 || bind(peer->socket, (struct sockaddr *)&local, sizeof local) != 0)
        return false;
    return fcntl(peer->socket, F_SETFL, O_NONBLOCK) == 0;
}

static int FindRemote(RakPeer *peer, const SystemAddress *address, bool add)
{
    for (int i = 0; i < peer->remoteCount; i++)
        if (peer->remotes[i].binaryAddress == address->binaryAddress && peer->remotes[i].port == address->port)
            return i;
    if (!add || peer->remoteCount == MAX_REMOTES)
        return -1;
    peer->remotes[peer->remoteCount] = *address;
    return peer->remoteCount++;
}

static bool SendTo(RakPeer *peer, const SystemAddress *address, const unsigned char *data, size_t length)
{
    struct sockaddr_in to = {.sin_family = AF_INET, .sin_port = htons(address->port)};
    to.sin_addr.s_addr = address->binaryAddress;
    return sendto(peer->socket, data, length, 0, (struct sockaddr *)&to, sizeof to) == (ssize_t)length;
}

bool Connect(RakPeer *peer, const char *host, uint16_t remotePort, const char *password, int passwordLength)
{
    SystemAddress server = {0, remotePort};
    unsigned char request = ID_CONNECTION_REQUEST;
    if (peer->socket < 0 || inet_pton(AF_INET, host, &server.binaryAddress) != 1)
        return false;
    FindRemote(peer, &server, true);
    return SendTo(peer, &server, &request, 1);
}

Packet *Receive(RakPeer *peer)
{
    unsigned char buffer[65536];
    struct sockaddr_in from;
    socklen_t fromLength = sizeof from;
    ssize_t length = recvfrom(peer->socket, buffer, sizeof buffer, 0, (struct sockaddr *)&from, &fromLength);
    if (length <= 0)
        return NULL;
    SystemAddress address = {from.sin_addr.s_addr, ntohs(from.sin_port)};
    bool request = buffer[0] == ID_CONNECTION_REQUEST;
    int index = FindRemote(peer, &address, request);
    if (request) {
        unsigned char accepted = ID_CONNECTION_REQUEST_ACCEPTED;
        SendTo(peer, &address, &accepted, 1);
        buffer[0] = ID_NEW_INCOMING_CONNECTION;
        length = 1;
    }
    Packet *packet = calloc(1, sizeof *packet);
    packet->systemIndex = index < 0 ? 0xFFFF : (uint16_t)index;
    packet->systemAddress = address;
    packet->length = (uint32_t)length;
    packet->bitSize = (uint32_t)length * 8;
    packet->data = malloc(length);
    memcpy(packet->data, buffer, length);
    return packet;
}

bool Send(RakPeer *peer, const BitStream *stream, int priority, int reliability, char orderingChannel,
          const SystemAddress *address, bool broadcast)
{
    size_t length = (stream->numberOfBitsUsed + 7) / 8;
    if (!broadcast)
        return address->binaryAddress != 0 && SendTo(peer, address, stream->data, length);
    bool sent = true;
    int excluded = FindRemote(peer, address, false);
    for (int i = 0; i < peer->remoteCount; i++)
        if (i != excluded)
            sent = SendTo(peer, &peer->remotes[i], stream->data, length) && sent;
    return sent;
}

void DeallocatePacket(RakPeer *peer, Packet *packet)
{
    free(packet->data);
    free(packet);
}

BitStream *ConstructBitStream(BitStream *stream)
{
    memset(stream, 0, sizeof *stream);
    stream->copyData = true;
    return stream;
}

BitStream *ConstructBitStreamFromData(BitStream *stream, unsigned char *data, unsigned lengthInBytes, bool copyData)
{
    ConstructBitStream(stream);
    stream->numberOfBitsUsed = stream->numberOfBitsAllocated = (int)lengthInBytes * 8;
    stream->copyData = copyData;
    stream->data = data;
    if (copyData) {
        stream->data = malloc(lengthInBytes ? lengthInBytes : 1);
        memcpy(stream->data, data, lengthInBytes);
    }
    return stream;
}

void DestroyBitStream(BitStream *stream)
{
    if (stream->copyData)
        free(stream->data);
    stream->data = NULL;
}

/* Where bit i of a numberOfBits-bit value sits in its byte: a last partial byte is right aligned
   when asked, so its bits are the low ones. */
static int BitShift(int i, int numberOfBits, bool rightAligned)
{
    int bitsInByte = numberOfBits - i / 8 * 8;
    return rightAligned && bitsInByte < 8 ? bitsInByte - 1 - i % 8 : 7 - i % 8;
}

void WriteBits(BitStream *stream, const unsigned char *input, int numberOfBits, bool rightAlignedBits)
{
    int needed = stream->numberOfBitsUsed + numberOfBits;
    if (!stream->copyData || needed > stream->numberOfBitsAllocated) {
        int bytes = (needed + 7) / 8 * 2 + 32;
        unsigned char *data = calloc(bytes, 1);
        if (stream->data)
            memcpy(data, stream->data, (stream->numberOfBitsUsed + 7) / 8);
        DestroyBitStream(stream);
        stream->data = data;
        stream->copyData = true;
        stream->numberOfBitsAllocated = bytes * 8;
    }
    for (int i = 0; i < numberOfBits; i++) {
        int position = stream->numberOfBitsUsed++;
        unsigned char mask = 0x80 >> position % 8;
        if (input[i / 8] >> BitShift(i, numberOfBits, rightAlignedBits) & 1)
            stream->data[position / 8] |= mask;
        else
            stream->data[position / 8] &= ~mask;
    }
}

bool ReadBits(BitStream *stream, unsigned char *output, int numberOfBits, bool alignBitsToRight)
{
    if (numberOfBits <= 0 || stream->readOffset + numberOfBits > stream->numberOfBitsUsed)
        return false;
    memset(output, 0, (numberOfBits + 7) / 8);
    for (int i = 0; i < numberOfBits; i++) {
        int position = stream->readOffset++;
        if (stream->data[position / 8] >> (7 - position % 8) & 1)
            output[i / 8] |= 1 << BitShift(i, numberOfBits, alignBitsToRight);
    }
    return true;
}

StringCompressor *GetStringCompressor(void)
{
    return &compressor;
}

void EncodeString(StringCompressor *compressor, const char *input, int maxCharsToWrite, BitStream *output, int languageId)
{
    size_t length = strlen(input);
    if (maxCharsToWrite > 0 && length > (size_t)maxCharsToWrite - 1)
        length = maxCharsToWrite - 1;
    uint16_t count = (uint16_t)length;
    WriteBits(output, (const unsigned char *)&count, 16, true);
    WriteBits(output, (const unsigned char *)input, (int)length * 8, true);
}

bool DecodeString(StringCompressor *compressor, char *output, int maxCharsToWrite, BitStream *input, int languageId)
{
    uint16_t count;
    if (maxCharsToWrite <= 0)
        return false;
    output[0] = 0;
    if (!ReadBits(input, (unsigned char *)&count, 16, true) || count >= maxCharsToWrite
        || (count > 0 && !ReadBits(input, (unsigned char *)output, count * 8, true)))
        return false;
    output[count] = 0;
    return true;
}

String *ConstructStringFromChars(String *target, const char *text)
{
    target->length = strlen(text);
    target->chars = malloc(target->length + 1);
    memcpy(target->chars, text, target->length + 1);
    return target;
}

String *ConstructStringCopy(String *target, const String *source)
{
    return ConstructStringFromChars(target, source->chars);
}

void DestroyString(String *target)
{
    free(target->chars);
    target->chars = NULL;
    target->length = 0;
}

const char *GetStringChars(String *target)
{
    return target->chars;
}
